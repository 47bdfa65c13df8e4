namespace CalveNex
{
    /// <summary>
    /// The Mode values of nvidiaDlssGlom.DlssInfoChecker(int) and NVAppSnipVersion(int, string):
    /// each one picks the DLSS library whose version resource is checked. Mode 3 (sl.dlss.dll) is
    /// passed as a plain number by the Streamline checks.
    /// </summary>
    public class DLSSAppSnipVer
    {
        /// <summary>nvngx_dlss.dll, DLSS Super Resolution.</summary>
        public const int Super = 0;
        /// <summary>nvngx_dlssg.dll, DLSS Frame Generation.</summary>
        public const int KindFrameRest = 1;
        /// <summary>nvngx_dlssd.dll, DLSS Ray Reconstruction.</summary>
        public const int RayReconstr = 2;
        /// <summary>nvngx_deepdvc.dll, RTX Dynamic Vibrance.</summary>
        public const int DeepDVC = 4;
    }
}
