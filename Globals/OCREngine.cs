namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// Different OCR Engines supported by iDocManage OCR ADD-ON 
	/// </summary>
    public enum OCREngine
    {
		/// <summary>
		/// Buildin OCR engine supported by iDocManage OCR Add-On
		/// </summary>
        BuiltIn=0,
		/// <summary>
		/// Microsoft Office OCR Engine
		/// </summary>
        OfficeOCR=1,
    }
}
