namespace RENRATO.DMS.InterfaceManager
{
    /// <summary>
    /// Abstraction for each separate controller.
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// Gets the unique ID which is used for identifying controller
        /// instance.
        /// </summary>
        string ID
        {   
            // Callers use this to tell controller instances apart, so two live controllers should
            // not share an ID.
            get;
        }
    }
}
