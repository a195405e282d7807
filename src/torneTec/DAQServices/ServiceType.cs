namespace torneTec.DAQServices
{
    
    
    /// <summary>
    /// DAQ service types that are supported by the configuration API
    /// </summary>
    public enum ServiceType
    {
        
        /// <summary>
        /// Unknown service type
        /// </summary>
        UNKNOWN_SERVICE = 0,
        
        /// <summary>
        /// CLIB service
        /// </summary>
        CLIB_SERVICE = 1,
        
        /// <summary>
        /// DS_DAQ_SERVICE
        /// </summary>
        DS_DAQ_SERVICE = 2,
    }
}
