/*
 * Declares an empty internal class with only a parameterless constructor.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Wup
{
internal class xRibbon
{
    public xRibbon()
    {
    }
}
}
