namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// What the test views ask of the gateway. Each call names the DALI system and the address
    /// byte of the devices (see <see cref="IDaliBaseDevice.Address"/>). A read answers from one
    /// addressed device and throws InvalidOperationException when none answers.
    /// </summary>
    public interface IGatewayFunctions
    {
        void SwitchOn(EnumDaliSystem _eDaliSystem, byte _bAddress);

        void SwitchOff(EnumDaliSystem _eDaliSystem, byte _bAddress);

        /// <param name="_bBrightness">Percent, 0-100</param>
        void SetBrightness(EnumDaliSystem _eDaliSystem, byte _bAddress, byte _bBrightness);

        byte ReadBrightness(EnumDaliSystem _eDaliSystem, byte _bAddress);

        /// <param name="_iColourTemperature">Kelvin</param>
        void SetColourTemperature(EnumDaliSystem _eDaliSystem, byte _bAddress, int _iColourTemperature);

        int ReadColourTemperature(EnumDaliSystem _eDaliSystem, byte _bAddress);

        void SetColour(EnumDaliSystem _eDaliSystem, byte _bAddress, byte _bRed, byte _bGreen, byte _bBlue, byte _bWhite);

        void ReadColour(EnumDaliSystem _eDaliSystem, byte _bAddress, out byte _bRed, out byte _bGreen, out byte _bBlue, out byte _bWhite);

        /// <returns>The DALI status byte</returns>
        byte ReadDeviceState(EnumDaliSystem _eDaliSystem, byte _bAddress);

        /// <summary>
        /// Recalls the scene on all devices (broadcast).
        /// </summary>
        void RecallScene(EnumDaliSystem _eDaliSystem, byte _bScene);
    }
}
