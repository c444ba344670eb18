// STAND-IN: the DALI gateway is a device and is not rebuilt here. This class simulates one DALI
// line per DALI system, with the devices its creator adds, and answers the gateway functions from
// them. It is used by the examples and the tests in place of the device.
using System;
using System.Collections.Generic;
using System.Linq;
using Dratalix.CS.DaliGwDca;

namespace Dratalix.CS.DaliGateway
{
    /// <summary>
    /// A simulated DALI device on a line of the <see cref="SimulatedDaliGateway"/>.
    /// </summary>
    public class SimulatedDaliDevice
    {
        private const byte bBROADCAST_ADDRESS = 0xFE;

        public SimulatedDaliDevice(byte _bShortAddress)
        {
            ShortAddress = _bShortAddress;
        }

        public byte ShortAddress { get; private set; }

        public ISet<byte> Groups { get; } = new HashSet<byte>();

        /// <summary>
        /// The level (percent) of each scene the device takes part in.
        /// </summary>
        public IDictionary<byte, byte> SceneLevels { get; } = new Dictionary<byte, byte>();

        /// <summary>
        /// Percent, 0-100.
        /// </summary>
        public byte Level { get; set; }

        public int ColourTemperature { get; set; }

        public byte Red { get; set; }

        public byte Green { get; set; }

        public byte Blue { get; set; }

        public byte White { get; set; }

        /// <summary>
        /// Whether the address byte selects this device: broadcast, its short address or one of
        /// its groups.
        /// </summary>
        public bool IsAddressed(byte _bAddress)
        {
            if (_bAddress == bBROADCAST_ADDRESS)
            {
                return true;
            }
            if ((_bAddress & 0x80) == 0)
            {
                return _bAddress >> 1 == ShortAddress;
            }
            return Groups.Contains((byte)(_bAddress >> 1 & 0x0F));
        }
    }

    /// <summary>
    /// Stand-in for the gateway device. A command reaches every device the address byte selects;
    /// a read answers from the one with the lowest short address and fails when none answers.
    /// </summary>
    public class SimulatedDaliGateway : IGatewayFunctions
    {
        private readonly Dictionary<EnumDaliSystem, List<SimulatedDaliDevice>> m_daliLines = new Dictionary<EnumDaliSystem, List<SimulatedDaliDevice>>();

        /// <summary>
        /// Adds a device to the line of the DALI system, in the given groups.
        /// </summary>
        public SimulatedDaliDevice AddDevice(EnumDaliSystem _eDaliSystem, byte _bShortAddress, params byte[] _abGroups)
        {
            if (!m_daliLines.TryGetValue(_eDaliSystem, out List<SimulatedDaliDevice> daliLine))
            {
                daliLine = new List<SimulatedDaliDevice>();
                m_daliLines.Add(_eDaliSystem, daliLine);
            }
            SimulatedDaliDevice device = new SimulatedDaliDevice(_bShortAddress);
            device.Groups.UnionWith(_abGroups);
            daliLine.Add(device);
            return device;
        }

        public void SwitchOn(EnumDaliSystem _eDaliSystem, byte _bAddress) => Send(_eDaliSystem, _bAddress, device => device.Level = 100);

        public void SwitchOff(EnumDaliSystem _eDaliSystem, byte _bAddress) => Send(_eDaliSystem, _bAddress, device => device.Level = 0);

        public void SetBrightness(EnumDaliSystem _eDaliSystem, byte _bAddress, byte _bBrightness) => Send(_eDaliSystem, _bAddress, device => device.Level = _bBrightness);

        public byte ReadBrightness(EnumDaliSystem _eDaliSystem, byte _bAddress) => Query(_eDaliSystem, _bAddress).Level;

        public void SetColourTemperature(EnumDaliSystem _eDaliSystem, byte _bAddress, int _iColourTemperature)
            => Send(_eDaliSystem, _bAddress, device => device.ColourTemperature = _iColourTemperature);

        public int ReadColourTemperature(EnumDaliSystem _eDaliSystem, byte _bAddress) => Query(_eDaliSystem, _bAddress).ColourTemperature;

        public void SetColour(EnumDaliSystem _eDaliSystem, byte _bAddress, byte _bRed, byte _bGreen, byte _bBlue, byte _bWhite)
        {
            Send(_eDaliSystem, _bAddress, device =>
            {
                device.Red = _bRed;
                device.Green = _bGreen;
                device.Blue = _bBlue;
                device.White = _bWhite;
            });
        }

        public void ReadColour(EnumDaliSystem _eDaliSystem, byte _bAddress, out byte _bRed, out byte _bGreen, out byte _bBlue, out byte _bWhite)
        {
            SimulatedDaliDevice device = Query(_eDaliSystem, _bAddress);
            _bRed = device.Red;
            _bGreen = device.Green;
            _bBlue = device.Blue;
            _bWhite = device.White;
        }

        /// <summary>
        /// Bit 2 (lamp on) is set while the level is above 0; the other bits stay clear.
        /// </summary>
        public byte ReadDeviceState(EnumDaliSystem _eDaliSystem, byte _bAddress) => (byte)(Query(_eDaliSystem, _bAddress).Level > 0 ? 0x04 : 0x00);

        public void RecallScene(EnumDaliSystem _eDaliSystem, byte _bScene)
        {
            foreach (SimulatedDaliDevice device in Line(_eDaliSystem))
            {
                if (device.SceneLevels.TryGetValue(_bScene, out byte bLevel))
                {
                    device.Level = bLevel;
                }
            }
        }

        private IEnumerable<SimulatedDaliDevice> Line(EnumDaliSystem _eDaliSystem)
        {
            return m_daliLines.TryGetValue(_eDaliSystem, out List<SimulatedDaliDevice> daliLine) ? daliLine : Enumerable.Empty<SimulatedDaliDevice>();
        }

        private void Send(EnumDaliSystem _eDaliSystem, byte _bAddress, Action<SimulatedDaliDevice> _command)
        {
            foreach (SimulatedDaliDevice device in Line(_eDaliSystem).Where(device => device.IsAddressed(_bAddress)))
            {
                _command(device);
            }
        }

        private SimulatedDaliDevice Query(EnumDaliSystem _eDaliSystem, byte _bAddress)
        {
            SimulatedDaliDevice device = Line(_eDaliSystem).Where(candidate => candidate.IsAddressed(_bAddress))
                .OrderBy(candidate => candidate.ShortAddress).FirstOrDefault();

            if (device == null)
            {
                throw new InvalidOperationException(String.Format("No DALI device answers at address 0x{0:X2}", _bAddress));
            }
            return device;
        }
    }
}
