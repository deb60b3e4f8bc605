using System;

namespace Telmetec.OLEDB
{
	// /==============================================================\
	// | cls_SystemKey                                                |
	// |==============================================================|
	// | Clé unique d'un nouvel enregistrement.                       |
	// \==============================================================/
	public static class cls_SystemKey
	{
		public static string NewKey()
		{
			return Guid.NewGuid().ToString("N").ToUpper();
		}
	}
}
