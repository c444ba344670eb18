/*
 * Keeps the values a user edits for one addressed device and turns each value into a gateway call
 * through commands built in the constructor. Set commands send the current property values. Read
 * commands go through Read and write the answer back into the same properties, so bound controls
 * show it. The address is taken from the device each time a command runs, so a group test and a
 * real device test differ only in the Address their device gives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Dratalix.CS.Common;
using Dratalix.CS.KnxEtsAppLibrary.Framework;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    /// <summary>
    /// What the tests of a DALI group and of a real DALI device share: switching, brightness,
    /// colour temperature and colour with additional white, each set on the device or read back.
    /// </summary>
    public abstract class TestDaliDeviceViewModelBase : TestViewModelBase
    {
        /// <summary>
        /// These are offered as brightness steps of ten percent. Brightness itself is a plain byte
        /// and is not limited to these values.
        /// </summary>
        private static readonly byte[] abBRIGHTNESSES = { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 };

        private byte m_bBrightness;
        /// <summary>
        /// The colour temperature starts at 4000 Kelvin, while brightness and the colour parts
        /// start at 0.
        /// </summary>
        private int m_iColourTemperature = 4000;
        private byte m_bRed;
        private byte m_bGreen;
        private byte m_bBlue;
        private byte m_bWhite;

        protected TestDaliDeviceViewModelBase(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, IDaliBaseDevice _daliBaseDevice)
            : base(_log, _gatewayFunctions, _eDaliSystem)
        {
            // This check runs only after the base constructor has checked the logger and the
            // gateway functions.
            if (_daliBaseDevice == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_daliBaseDevice)));
            }
            Device = _daliBaseDevice;

            // Each lambda reads Device.Address and the current property values when the command
            // executes, not when it is created. Command parameters are ignored.
            CommandSwitchOn = new RelayCommand(param => GatewayFunctions.SwitchOn(DaliSystem, Device.Address));
            CommandSwitchOff = new RelayCommand(param => GatewayFunctions.SwitchOff(DaliSystem, Device.Address));
            CommandSetBrightness = new RelayCommand(param => GatewayFunctions.SetBrightness(DaliSystem, Device.Address, Brightness));
            // The property is assigned only if the read returns. If the read throws, Read catches
            // the exception and Brightness keeps its old value.
            CommandReadBrightness = new RelayCommand(param => Read(() => Brightness = GatewayFunctions.ReadBrightness(DaliSystem, Device.Address)));
            CommandSetColourTemperature = new RelayCommand(param => GatewayFunctions.SetColourTemperature(DaliSystem, Device.Address, ColourTemperature));
            CommandReadColourTemperature = new RelayCommand(param => Read(() => ColourTemperature = GatewayFunctions.ReadColourTemperature(DaliSystem, Device.Address)));
            // White is passed as the fourth colour part, after red, green and blue.
            CommandSetColour = new RelayCommand(param => GatewayFunctions.SetColour(DaliSystem, Device.Address, Red, Green, Blue, White));
            CommandReadColour = new RelayCommand(param => Read(ReadColour));
        }

        protected IDaliBaseDevice Device { get; private set; }

        public string Name => Device.Name;

        public IList<byte> Brightnesses => abBRIGHTNESSES;

        /// <summary>
        /// Percent, 0-100.
        /// </summary>
        public byte Brightness { get => m_bBrightness; set => SetProperty(ref m_bBrightness, value); }

        /// <summary>
        /// Kelvin.
        /// </summary>
        public int ColourTemperature { get => m_iColourTemperature; set => SetProperty(ref m_iColourTemperature, value); }

        public byte Red { get => m_bRed; set => SetProperty(ref m_bRed, value); }

        public byte Green { get => m_bGreen; set => SetProperty(ref m_bGreen, value); }

        public byte Blue { get => m_bBlue; set => SetProperty(ref m_bBlue, value); }

        /// <summary>
        /// The additional white of the colour.
        /// </summary>
        public byte White { get => m_bWhite; set => SetProperty(ref m_bWhite, value); }

        public ICommand CommandSwitchOn { get; private set; }

        public ICommand CommandSwitchOff { get; private set; }

        public ICommand CommandSetBrightness { get; private set; }

        public ICommand CommandReadBrightness { get; private set; }

        public ICommand CommandSetColourTemperature { get; private set; }

        public ICommand CommandReadColourTemperature { get; private set; }

        public ICommand CommandSetColour { get; private set; }

        public ICommand CommandReadColour { get; private set; }

        /// <summary>
        /// Runs a read. When no device answers, that is logged and the values stay as they are.
        /// </summary>
        protected void Read(Action _read)
        {
            // Only InvalidOperationException is caught, which is what IGatewayFunctions documents
            // for a read that gets no answer. Any other exception goes on to the caller of the
            // command.
            try
            {
                _read();
            }
            catch (InvalidOperationException ex)
            {
                Log.Debug("Reading from '{0}' failed: {1}", Name, ex.Message);
            }
        }

        private void ReadColour()
        {
            // The four values land in locals and are copied only after the call returns. A read
            // that throws therefore leaves all four properties as they were, rather than leaving
            // some of them updated.
            GatewayFunctions.ReadColour(DaliSystem, Device.Address, out byte bRed, out byte bGreen, out byte bBlue, out byte bWhite);
            // Each assignment raises its own change notification, so four events follow one read.
            Red = bRed;
            Green = bGreen;
            Blue = bBlue;
            White = bWhite;
        }
    }
}
