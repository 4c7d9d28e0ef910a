/*
 * Maps a viewer class ID string to a new instance of the matching IFileViewer, so callers choose a
 * document viewer by key.
 */
using RENRATO.DMS.InterfaceManager ;
using RENRATO.DMS.ClassFactory ;
using RENRATO.DMS.FileViewerFramework;

namespace RENRATO.DMS.ClassFactory
{
	/// <summary>
	/// 文档查看器工厂类
	/// </summary>
	public sealed class FileViewerClassFactory
	{
		/// <summary>
		/// 根据文档查看器类了，创建实例
		/// </summary>
		/// <param name="psClassID">文档查看器类了</param>
		/// <returns>实例化的文档查看器</returns>
        public static IFileViewer CreateFileViewer( string psClassID )
		{
			// Matching is exact and case-sensitive, and each call builds a fresh viewer.
			switch( psClassID )
			{
				// 图片查看器
				case "fvImageViewer":
					return new ImageViewer() ;
	
				// 浏览器文档查看器
				case "fvWebViewer":
					return new WebBrowserViewer() ;

				// office文档查看器
				case "fvOfficeFileViewer":
					return new OfficeFileViewer() ;
                case "fvUnsupported":
                    return new UnSupportedFileViewer();
				default :
					// Any other ID, including null, returns null rather than the unsupported
					// viewer, so callers must check the result.
					return null ;
			}
		}
	}
}
