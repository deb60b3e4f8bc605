/*
 * Draws a check box as a toggle button whose text, font, text color, back color, text alignment
 * and image each change with the check state, named ON for Checked, OFF for Unchecked and NONE for
 * Indeterminate. OnPaint lets the base control draw first, then overlays the state text and then
 * the state image. The image size and position are always computed from the OFF image, and nothing
 * is drawn unless it is set. Property setters store the value and invalidate the control, so
 * changes show on the next paint; the back color setters also apply the color at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telmetec.xControls
{
    public class xCheckBox : CheckBox
    {
        /// <summary>
        /// Zoom scales the image by _ImageSizeZoom percent and shrinks it until it fits; Fit grows
        /// it to just under _ImageSizeFit percent of the padded area; Ratio stretches it over the
        /// padded area and lets _SizeHeight keep the control's width in proportion.
        /// </summary>
        public enum ENUM_SizeMode
        { Zoom, Fit, Ratio }

        public xCheckBox()
        {
        }

        /// <summary>
        /// UserPaint makes the control call OnPaint, so the overlays below are drawn.
        /// </summary>
        protected override void OnCreateControl()
        {
            this.SetStyle(ControlStyles.UserPaint, true);

            base.OnCreateControl();
            Appearance = Appearance.Button;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Paint_OnOff(e);

            Paint_Image(e, this.ClientRectangle);
        }

        /// <summary>
        /// Any attempt to change Appearance is turned back to Button, so the control keeps its
        /// button look.
        /// </summary>
        protected override void OnAppearanceChanged(EventArgs e)
        {
            Appearance = System.Windows.Forms.Appearance.Button;
            base.OnAppearanceChanged(e);
        }

        /// <summary>
        /// The base call is what toggles the state and raises Click, so returning early in
        /// read-only mode leaves both untouched.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            if (_my_ReadOnly == true) return;

            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // Both change events refresh the back color, so a change of Checked or of CheckState
            // applies the new state's color.
            Set_BackColor();
            base.OnCheckedChanged(e);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            Set_BackColor();
            base.OnCheckStateChanged(e);
        }

        /// <summary>
        /// An empty color means no color was set for that state, and the current BackColor is kept;
        /// switching to such a state keeps the previous state's color.
        /// </summary>
        private void Set_BackColor()
        {
            switch (this.CheckState)
            {
                case CheckState.Checked:
                    if (_my_BackColorON.IsEmpty == false)
                        this.BackColor = _my_BackColorON;
                    break;

                case CheckState.Indeterminate:
                    if (_my_BackColorNONE.IsEmpty == false)
                        this.BackColor = _my_BackColorNONE;
                    break;

                case CheckState.Unchecked:
                    if (_my_BackColorOFF.IsEmpty == false)
                        this.BackColor = _my_BackColorOFF;
                    break;
            }
        }
         
        /// <summary>
        /// Picks the alignment for the current state, turns it into an anchor point and a
        /// StringFormat, then draws the state text there. For example, BottomRight on a 100 by 40
        /// control with padding 3 anchors at (97, 37) with Far on both axes, so the text's
        /// bottom-right corner sits on that point.
        /// </summary>
        private void Paint_OnOff(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // Starts from the NONE alignment, which is kept if the state matches no case.
            ContentAlignment _textAlign = _my_TextAlignNONE;

            switch (this.CheckState)
            {
                case CheckState.Checked:
                    _textAlign = _my_TextAlignON;
                    break;
                case CheckState.Indeterminate:
                    _textAlign = _my_TextAlignNONE;
                    break;
                case CheckState.Unchecked :
                    _textAlign = _my_TextAlignOFF;
                    break;
            }

            // Each of the nine alignments sets the anchor into the _iLeft and _iTop fields, and
            // StringFormat aligns the text around that point.
            switch (_textAlign)
            {
                case System.Drawing.ContentAlignment.BottomCenter:
                    _iTop = this.Height - _my_Padding;
                    _iLeft = this.Width / 2;
                    sf.LineAlignment = StringAlignment.Far;
                    sf.Alignment = StringAlignment.Center;
                    break;

                case System.Drawing.ContentAlignment.BottomLeft:
                    _iTop = this.Height - _my_Padding;
                    _iLeft = _my_Padding;
                    sf.LineAlignment = StringAlignment.Far;
                    sf.Alignment = StringAlignment.Near;
                    break;

                case System.Drawing.ContentAlignment.BottomRight:
                    _iTop = this.Height - _my_Padding;
                    _iLeft = this.Width - _my_Padding;
                    sf.LineAlignment = StringAlignment.Far;
                    sf.Alignment = StringAlignment.Far;
                    break;

                case System.Drawing.ContentAlignment.MiddleCenter:
                    _iTop = this.Height  / 2 ;
                    _iLeft = this.Width / 2;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Center;
                    break;

                case System.Drawing.ContentAlignment.MiddleLeft:
                    _iTop = this.Height / 2;
                    _iLeft = _my_Padding;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Near;
                    break;

                case System.Drawing.ContentAlignment.MiddleRight:
                    _iTop = this.Height / 2;
                    _iLeft = this.Width - _my_Padding;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Far;
                    break;

                case System.Drawing.ContentAlignment.TopCenter:
                    _iTop = _my_Padding;
                    _iLeft = this.Width / 2;
                    sf.LineAlignment = StringAlignment.Near;
                    sf.Alignment = StringAlignment.Center;
                    break;

                case System.Drawing.ContentAlignment.TopLeft:
                    _iTop = _my_Padding;
                    _iLeft = _my_Padding;
                    sf.LineAlignment = StringAlignment.Near;
                    sf.Alignment = StringAlignment.Near;
                    break;

                case System.Drawing.ContentAlignment.TopRight:
                    _iTop = _my_Padding;
                    _iLeft = this.Width - _my_Padding;
                    sf.LineAlignment = StringAlignment.Near;
                    sf.Alignment = StringAlignment.Far;
                    break;
            }

            Brush ptrBrush = new SolidBrush(this.ForeColor);
            string _sText = "";
            Font _oFont = null;

            switch (this.CheckState)
            {
                case CheckState.Checked:
                    _sText = this._my_TextON;
                    _oFont = this._my_FontON;
                    break;
                case CheckState.Indeterminate:
                    _sText = this._my_TextNONE;
                    _oFont = this._my_FontNONE;
                    break;
                case CheckState.Unchecked:
                    _sText = this._my_TextOFF;
                    _oFont = this._my_FontOFF;
                    break;
            }

            // A state with no font set uses the control's own Font.
            if (_oFont == null)
                _oFont = this.Font;

            // Every branch below makes its own brush, so the first one is released here.
            ptrBrush.Dispose();

            // A disabled control always draws its text in light gray, whatever colors are set.
            if (this.Enabled == false)
            {
                ptrBrush = new SolidBrush(Color.LightGray);
            }
            else
            {
                switch (CheckState)
                {
                    case CheckState.Checked:
                        if (_my_ColorON.IsEmpty)
                            ptrBrush = new SolidBrush(this.ForeColor);
                        else
                            ptrBrush = new SolidBrush(_my_ColorON);
                        break;
                    case CheckState.Indeterminate:
                        if (_my_ColorNONE.IsEmpty)
                            ptrBrush = new SolidBrush(this.ForeColor);
                        else
                            ptrBrush = new SolidBrush(_my_ColorNONE);
                        break;
                    case CheckState.Unchecked:
                        if (_my_ColorOFF.IsEmpty)
                            ptrBrush = new SolidBrush(this.ForeColor);
                        else
                            ptrBrush = new SolidBrush(_my_ColorOFF);
                        break;
                }

            }

            	/*** Draw text ***/
	        g.DrawString(_sText, _oFont, ptrBrush, 
                        _iLeft, 
                        _iTop,
                        sf);
            // The brush and the format are created on each paint, so they are released here.
            ptrBrush.Dispose();
            sf.Dispose();
        }

        /// <summary>
        /// Computes the image bounds inside r, draws the current state's image there, and stores
        /// the bounds. The early return means no image is drawn in any state while the OFF image is
        /// null.
        /// </summary>
        private void Paint_Image(PaintEventArgs e, Rectangle r)
        {

            if (_my_ImageOFF == null)
            {
                return;
            }

            int _imgTop = _my_ImagePadding;
            int _imgLeft = _my_ImagePadding;
            // The padded area is r shrunk by the padding on every side; a 100 by 40 r with padding
            // 5 gives (5, 5, 90, 30).
            int _imgWidth = r.Width - 2 * _my_ImagePadding;
            int _imgHeight = r.Height - 2 * _my_ImagePadding;

            Rectangle _imgClient = new Rectangle(_imgLeft, _imgTop, _imgWidth, _imgHeight);

            // Resets to the OFF image's own size, which each size mode then replaces.
            _imgTop = 0;
            _imgLeft = 0;
            _imgWidth = _my_ImageOFF.Width;
            _imgHeight = _my_ImageOFF.Height;

            /*** Calcul de la taille de l'image ***/

            switch (_my_ImageSizeMode)
            {
                case ENUM_SizeMode.Zoom:
                    int iPerCent = _my_ImageZoom;
                    try
                    {
                        _imgWidth = _my_ImageOFF.Width * iPerCent / 100;
                        _imgHeight = _my_ImageOFF.Height * iPerCent / 100;
                    }
                    catch (Exception)
                    {
                        _imgWidth = _my_ImageOFF.Width;
                        _imgHeight = _my_ImageOFF.Height;
                    }

                    // Lowers the percent one step at a time until the image fits within r, which
                    // ignores the padding. For example, a 200 by 100 image at 100 percent in a 100
                    // by 40 r stops at 40 percent, giving 80 by 40, because 50 percent gives a
                    // height of 50.
                    while (_imgWidth > r.Width || _imgHeight > r.Height)
                    {
                        iPerCent--;
                        try
                        {
                            _imgWidth = _my_ImageOFF.Width * iPerCent / 100;
                            _imgHeight = _my_ImageOFF.Height * iPerCent / 100;
                        }
                        catch (Exception)
                        {
                            _imgWidth = _my_ImageOFF.Width - _my_ImagePadding;
                            _imgHeight = _my_ImageOFF.Height - _my_ImagePadding;
                            break;
                        }
                    }
                    break;

                case ENUM_SizeMode.Fit:
                    int iPercAreaDisplay = _my_ImageSizeFit;
                    // The target box is the given percent of the padded area.
                    int _imgAreaWidth = (_imgClient.Width * iPercAreaDisplay) / 100;
                    int _imgAreaHeight = (_imgClient.Height * iPercAreaDisplay) / 100;

                    _imgWidth = 0;
                    _imgHeight = 0;
                    int _imgPct = 0;
                    // Grows the percent one step at a time until either side reaches the target
                    // box. For example, a 200 by 100 image with a 90 by 30 target reaches height
                    // 30 at 30 percent, and the step back below gives 58 by 29, just under the
                    // box. When either target side is zero the loop never runs and the size stays
                    // 0 by 0.
                    while (_imgWidth < _imgAreaWidth && _imgHeight < _imgAreaHeight)
                    {
                        _imgPct++;
                        try
                        {
                            _imgWidth = (_my_ImageOFF.Width * _imgPct) / 100;
                            _imgHeight = (_my_ImageOFF.Height * _imgPct) / 100;
                        }
                        catch (Exception)
                        {
                            _imgWidth = _my_ImageOFF.Width - _my_ImagePadding;
                            _imgHeight = _my_ImageOFF.Height - _my_ImagePadding;
                            break;
                        }
                    }

                    // Steps back one percent so the image stays strictly under the target on the
                    // side that stopped the loop.
                    if (_imgPct > 0)
                    {
                        _imgPct--;

                        try
                        {
                            _imgWidth = (_my_ImageOFF.Width * _imgPct) / 100;
                            _imgHeight = (_my_ImageOFF.Height * _imgPct) / 100;
                        }
                        catch (Exception)
                        {
                            _imgWidth = _my_ImageOFF.Width - _my_ImagePadding;
                            _imgHeight = _my_ImageOFF.Height - _my_ImagePadding;
                        }
                    }

                    break;

                case ENUM_SizeMode.Ratio:
                    // Fills the padded area without keeping the image's shape; the shape holds
                    // only when _SizeHeight has matched the control's width to the OFF image.
                    _imgWidth = _imgClient.Width;
                    _imgHeight = _imgClient.Height;

                    break;
            }

            /*** Calcul de la position de l'image ***/
            switch (_my_ImageAlign)
            {
                case ContentAlignment.BottomCenter:
                    _imgTop = r.Height - _imgHeight - _my_ImagePadding;
                    _imgLeft = (r.Width - _imgWidth) / 2;
                    break;

                case ContentAlignment.BottomLeft:
                    _imgTop = r.Height - _imgHeight - _my_ImagePadding;
                    _imgLeft = _my_ImagePadding;
                    break;

                case ContentAlignment.BottomRight:
                    _imgTop = r.Height - _imgHeight - _my_ImagePadding;
                    _imgLeft = r.Width - _imgWidth - _my_ImagePadding;
                    break;

                case ContentAlignment.MiddleCenter:
                    _imgTop = (r.Height - _imgHeight) / 2;
                    _imgLeft = (r.Width - _imgWidth) / 2;
                    break;

                case ContentAlignment.MiddleLeft:
                    _imgTop = (r.Height - _imgHeight) / 2;
                    _imgLeft = _my_ImagePadding;
                    break;

                case ContentAlignment.MiddleRight:
                    _imgTop = (r.Height - _imgHeight) / 2;
                    _imgLeft = r.Width - _imgWidth - _my_ImagePadding;
                    break;

                case ContentAlignment.TopCenter:
                    _imgTop = _my_ImagePadding;
                    _imgLeft = (r.Width - _imgWidth) / 2;
                    break;

                case ContentAlignment.TopLeft:
                    _imgTop = _my_ImagePadding;
                    _imgLeft = _my_ImagePadding;
                    break;

                case ContentAlignment.TopRight:
                    _imgTop = _my_ImagePadding;
                    _imgLeft = r.Width - _imgWidth - _my_ImagePadding;
                    break;
            }

            // The state image is drawn at the bounds found from the OFF image; if the image for
            // the current state is null, nothing is drawn.
            switch (CheckState)
            {
                case CheckState.Checked:

                    if (_my_ImageON != null)
                        e.Graphics.DrawImage(_my_ImageON, _imgLeft, _imgTop, _imgWidth, _imgHeight);
                    break;

                case CheckState.Indeterminate:
                    if (_my_ImageNONE != null)
                        e.Graphics.DrawImage(_my_ImageNONE, _imgLeft, _imgTop, _imgWidth, _imgHeight);
                    break;

                case CheckState.Unchecked:
                    if (_my_ImageOFF != null)
                        e.Graphics.DrawImage(_my_ImageOFF, _imgLeft, _imgTop, _imgWidth, _imgHeight);
                    break;
            }

            // The three picture boxes and the rectangle exposed by _ImageRectangle all take the
            // bounds from the last paint.
            this._pictureBoxON.Top = _imgTop;
            this._pictureBoxON.Left = _imgLeft;
            this._pictureBoxON.Width = _imgWidth;
            this._pictureBoxON.Height = _imgHeight;

            this._pictureBoxNONE.Top = _imgTop;
            this._pictureBoxNONE.Left = _imgLeft;
            this._pictureBoxNONE.Width = _imgWidth;
            this._pictureBoxNONE.Height = _imgHeight;

            this._pictureBoxOFF.Top = _imgTop;
            this._pictureBoxOFF.Left = _imgLeft;
            this._pictureBoxOFF.Width = _imgWidth;
            this._pictureBoxOFF.Height = _imgHeight;

            this._my_ImageRectangle = new Rectangle(_imgLeft, _imgTop, _imgWidth, _imgHeight);
        }

        /// <summary>
        /// Sets the height. In Ratio mode with an OFF image, it also sets the width to height times
        /// the OFF image aspect ratio, rounded up. For example, a 4:3 image at height 30 gives
        /// width 40.
        /// </summary>
        public void _SizeHeight(int h)
        {
            this.Height = h;

            // With no OFF image, _ImageRatio is -1 and the width is left as it is.
            if (_my_ImageSizeMode == ENUM_SizeMode.Ratio && _my_ImageOFF != null)
            {
                this.Width = (int)Math.Ceiling(_ImageRatio * this.Height);
            }
            this.Invalidate();
        }

        //*** public Design properties
        [Category("xCheckBox"),
        Description("Text displayed when checkbox is OFF"),
        DefaultValue("")]
        public string _TextOFF
        {
            get { return _my_TextOFF; }
            set { _my_TextOFF = value; 
                    this.Invalidate();}

        }

        [Category("xCheckBox"),
        Description("Text displayed when checkbox is ON"),
        DefaultValue("")]
        public string _TextON
        {
            get { return _my_TextON; }
            set { _my_TextON = value; 
                    this.Invalidate();}

        }

        [Category("xCheckBox"),
        Description("Text displayed when checkbox is NONE"),
        DefaultValue("")]
        public string _TextNONE
        {
            get { return _my_TextNONE; }
            set { _my_TextNONE = value; 
                    this.Invalidate();}

        }

        [Category("xCheckBox"),
        Description("Position of Text displayed when checkbox is OFF"),
        DefaultValue(ContentAlignment.BottomCenter)]
        public ContentAlignment _TextAlignOFF
        {
            get { return _my_TextAlignOFF; }
            set { _my_TextAlignOFF = value; 
                this.Invalidate();}
        }

        [Category("xCheckBox"),
        Description("Position of Text displayed when checkbox is ON"),
        DefaultValue(ContentAlignment.BottomCenter)]
        public ContentAlignment _TextAlignON
        {
            get { return _my_TextAlignON; }
            set { _my_TextAlignON = value; 
                    this.Invalidate();}
        }

        [Category("xCheckBox"),
        Description("Position of Text displayed when checkbox is NONE"),
        DefaultValue(ContentAlignment.BottomCenter)]
        public ContentAlignment _TextAlignNONE
        {
            get { return _my_TextAlignNONE; }
            set { _my_TextAlignNONE = value; 
                    this.Invalidate();}
        }

        [Category("xCheckBox"),
        Description("Font Text displayed when checkbox is OFF")]
        public Font _FontOFF
        {
            get { return _my_FontOFF; }
            set { _my_FontOFF = value;
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("Font Text displayed when checkbox is ON")]
        public Font _FontON
        {
            get { return _my_FontON; }
            set
            {
                _my_FontON = value;
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("Font Text displayed when checkbox is NONE")]
        public Font _FontNONE
        {
            get { return _my_FontNONE; }
            set
            {
                _my_FontNONE = value;
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("BackColor OFF")]
        public Color _BackColorOFF
        {
            get { return _my_BackColorOFF; }
            set
            {
                _my_BackColorOFF = value;
                // Applying the color at once shows it without waiting for a state change, but only
                // when this is the current state's color.
                Set_BackColor();
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("BackColor ON")]
        public Color _BackColorON
        {
            get { return _my_BackColorON; }
            set
            {
                _my_BackColorON = value;
                Set_BackColor();
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("BackColor NONE")]
        public Color _BackColorNONE
        {
            get { return _my_BackColorNONE; }
            set
            {
                _my_BackColorNONE = value;
                Set_BackColor();
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("Color OFF")]
        public Color _ColorOFF
        {
            get { return _my_ColorOFF; }
            set
            {
                _my_ColorOFF = value;
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("Color ON")]
        public Color _ColorON
        {
            get { return _my_ColorON; }
            set
            {
                _my_ColorON = value;
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("Color NONE")]
        public Color _ColorNONE
        {
            get { return _my_ColorNONE; }
            set
            {
                _my_ColorNONE = value;
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("Padding used on displayed Text"),
        DefaultValue(3)]
        public int _Padding
        {
            get { return _my_Padding; }
            set
            {
                _my_Padding = value;
                this.Invalidate();
            }
        }

        [Category("xCheckBox"),
        Description("Control may be changed or not"),
        DefaultValue(false)]
        public bool _ReadOnly
        {
            get { return _my_ReadOnly; }
            set
            {
                _my_ReadOnly = value;
                this.Invalidate();
            }
        }

        /****             OFF             ****/
        [Category("Shape Panel"),
        Description("Background image")]
        public System.Drawing.Image _ImageOFF
        {
            get { return _my_ImageOFF; }
            set
            {
                _my_ImageOFF = value;
                if (_my_ImageOFF == null)
                    _ImageRatio = -1;
                else
                    _ImageRatio = (double)_my_ImageOFF.Width / _my_ImageOFF.Height;

                _pictureBoxOFF.Image = _my_ImageOFF;
                _pictureBoxOFF.Visible = (_my_ImageOFF == null) ? false : true;

                this.Invalidate();
            }
        }

        /****             ON             ****/
        [Category("Shape Panel"),
        Description("Background image")]
        public System.Drawing.Image _ImageON
        {
            get { return _my_ImageON; }
            set
            {
                _my_ImageON = value;
                _pictureBoxON.Image = _my_ImageON;
                _pictureBoxON.Visible = (_my_ImageON == null) ? false : true;

                this.Invalidate();
            }
        }

        /****             NONE             ****/
        [Category("Shape Panel"),
        Description("Background image")]
        public System.Drawing.Image _ImageNONE
        {
            get { return _my_ImageNONE; }
            set
            {
                _my_ImageNONE = value;
                _pictureBoxNONE.Image = _my_ImageNONE;
                _pictureBoxNONE.Visible = (_my_ImageNONE == null) ? false : true;

                this.Invalidate();
            }
        }

        [Category("Shape Panel"),
        Description("Image padding"),
        DefaultValue(0)]
        public int _ImagePadding
        {
            get { return _my_ImagePadding; }
            set { _my_ImagePadding = value; this.Invalidate(); }
        }

        [Category("Shape Panel"),
        Description("Image size mode"),
        DefaultValue(ENUM_SizeMode.Zoom)]
        public ENUM_SizeMode _ImageSizeMode
        {
            get { return _my_ImageSizeMode; }
            set
            {
                _my_ImageSizeMode = value;
                // Switching to Ratio resizes the width at once from the current height.
                if (_my_ImageSizeMode == ENUM_SizeMode.Ratio && this.Height > 0)
                    _SizeHeight(this.Height);

                this.Invalidate();
            }
        }

        [Category("Shape Panel"),
        Description("Image zoom"),
        DefaultValue(100)]
        public int _ImageSizeZoom
        {
            get { return _my_ImageZoom; }
            set
            {
                _my_ImageZoom = value;
                // Negative values become zero; there is no upper bound, and a zoom that is too
                // large is shrunk in Zoom mode at paint time.
                if (_my_ImageZoom < 0) _my_ImageZoom = 0;
                this.Invalidate();
            }
        }

        [Category("Shape Panel"),
        Description("Image zoom"),
        DefaultValue(100)]
        public int _ImageSizeFit
        {
            get { return _my_ImageSizeFit; }
            set
            {
                _my_ImageSizeFit = value;
                // Kept between 0 and 100, so Fit never targets more than the whole padded area.
                if (_my_ImageSizeFit < 0) _my_ImageSizeFit = 0;
                else if (_my_ImageSizeFit > 100) _my_ImageSizeFit = 100;
                this.Invalidate();
            }
        }

        [Category("Shape Panel"),
        Description("Image align"),
        DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment _ImageAlign
        {
            get { return _my_ImageAlign; }
            set { _my_ImageAlign = value; 
                this.Invalidate();
            }
        }

        [Category("Shape Panel"),
        Description("Image rectangle")]
        public Rectangle _ImageRectangle
        {
            get { return _my_ImageRectangle; }
        }

        //*** Attributs
        private System.Windows.Forms.PictureBox _pictureBoxOFF = new System.Windows.Forms.PictureBox();
        private System.Windows.Forms.PictureBox _pictureBoxON = new System.Windows.Forms.PictureBox();
        private System.Windows.Forms.PictureBox _pictureBoxNONE = new System.Windows.Forms.PictureBox();

        /// <summary>
        /// A value of -1 marks that there is no OFF image, and _SizeHeight then leaves the width as
        /// it is.
        /// </summary>
        private double _ImageRatio = -1;

        //*** Variables
        private string _my_TextON = "";
        private string _my_TextOFF = "";
        private string _my_TextNONE = "";

        /// <summary>
        /// Empty colors mean no color is set, which Set_BackColor and Paint_OnOff check through
        /// IsEmpty.
        /// </summary>
        private Color _my_BackColorON = new Color();
        private Color _my_BackColorOFF = new Color();
        private Color _my_BackColorNONE = new Color();

        private Color _my_ColorON = new Color();
        private Color _my_ColorOFF = new Color();
        private Color _my_ColorNONE = new Color();

        private ContentAlignment _my_TextAlignON = ContentAlignment.BottomCenter;
        private ContentAlignment _my_TextAlignOFF = ContentAlignment.BottomCenter;
        private ContentAlignment _my_TextAlignNONE = ContentAlignment.BottomCenter;

        /// <summary>
        /// Null fonts fall back to the control's Font at paint time.
        /// </summary>
        private Font _my_FontOFF;
        private Font _my_FontON;
        private Font _my_FontNONE;

        private int _my_Padding = 3;
        private bool _my_ReadOnly;

        /// <summary>
        /// The text anchor is written on each paint by Paint_OnOff and read back for DrawString.
        /// </summary>
        private int _iLeft, _iTop;

        private Image _my_ImageOFF;
        private Image _my_ImageON;
        private Image _my_ImageNONE;
        private string _my_ImageTooltip;
      
        private ContentAlignment _my_ImageAlign = ContentAlignment.MiddleCenter;
        private int _my_ImageZoom = 100;
        /// <summary>
        /// With no initializer this starts as Zoom, the first value of the enum, matching its
        /// default value attribute.
        /// </summary>
        private ENUM_SizeMode _my_ImageSizeMode;
        private int _my_ImageSizeFit = 100;
        private int _my_ImagePadding;

        private Rectangle _my_ImageRectangle = new Rectangle();


    }
}
