/*
 * Drives the DALI test view models against a SimulatedDaliGateway holding three lamps, then checks
 * the lamps' state or the values the view models read back. The constructor builds the line and
 * the device managers the list view models take their items from; xUnit creates a new instance for
 * each test, so levels set in one test do not carry into another. Most tests select an item in a
 * list view model and take its SelectedViewModel, as the views do, so they also cover how the
 * lists create the nested view models.
 */
using Dratalix.CS.Common;
using Dratalix.CS.DaliGateway;
using Dratalix.CS.DaliGwDca.Helper;
using Dratalix.CS.DaliGwDca.ViewModels;
using Xunit;

namespace Dratalix.CS.DaliGwDca.Tests
{
    /// <summary>
    /// The test jobs, through the view models as the views create them, on the simulated gateway.
    /// </summary>
    public class DaliGwDcaTests
    {
        /// <summary>
        /// Every lamp and view model uses this one system, so all commands land on the same
        /// simulated line.
        /// </summary>
        private const EnumDaliSystem eDALI_SYSTEM = EnumDaliSystem.Dali1;

        private readonly ILogger m_log = new Logger();
        private readonly SimulatedDaliGateway m_gateway = new SimulatedDaliGateway();
        private readonly DaliVirtualDeviceManager m_virtualDeviceManager = new DaliVirtualDeviceManager();
        private readonly DaliRealDeviceManager m_realDeviceManager = new DaliRealDeviceManager();
        private readonly SimulatedDaliDevice m_lampA;
        private readonly SimulatedDaliDevice m_lampB;
        private readonly SimulatedDaliDevice m_lampC;

        /// <summary>
        /// Short addresses are 1, 2 and 5; the gateway's reads answer from the lowest addressed
        /// one, which the read tests rely on.
        /// </summary>
        public DaliGwDcaTests()
        {
            // Group 0 holds A and B, group 1 holds B and C.
            m_lampA = m_gateway.AddDevice(eDALI_SYSTEM, 1, 0);
            m_lampB = m_gateway.AddDevice(eDALI_SYSTEM, 2, 0, 1);
            m_lampC = m_gateway.AddDevice(eDALI_SYSTEM, 5, 1);
            // The group tests expect the second argument to be the group addressed: selecting
            // index 1 reaches only B and C, the members of group 1.
            m_virtualDeviceManager.VirtualDevices.Add(new DaliVirtualDevice("RGBW 1", 0));
            m_virtualDeviceManager.VirtualDevices.Add(new DaliVirtualDevice("WWCW 1", 1));
            // Address 5 is lamp C; address 9 has no simulated device, so any read of it makes the
            // gateway throw InvalidOperationException.
            m_realDeviceManager.RealDevices.Add(new DaliRealDevice("Lamp C", 5));
            m_realDeviceManager.RealDevices.Add(new DaliRealDevice("Missing lamp", 9));
        }

        [Fact]
        public void TreeElementTag_KeepsTypeAndDevice_AndTellsRealFromVirtual()
        {
            DaliRealDevice device = new DaliRealDevice("Lamp", 3);
            TreeElementTag tag = new TreeElementTag(EnumTreeElementType.tetDaliRealDevice, device);

            Assert.Equal(EnumTreeElementType.tetDaliRealDevice, tag.TreeElementType);
            Assert.Same(device, tag.Device);
            // A default tag is unknown, and a tag built from a type alone carries no device.
            Assert.Equal(EnumTreeElementType.tetUnknown, new TreeElementTag().TreeElementType);
            Assert.Null(new TreeElementTag(EnumTreeElementType.tetDaliVirtualRGBWDevice).Device);

            Assert.True(TreeElementTag.IsRealDaliDeviceType(EnumTreeElementType.tetDaliRealDevice));
            Assert.False(TreeElementTag.IsVirtualDaliDeviceType(EnumTreeElementType.tetDaliRealDevice));
            Assert.True(TreeElementTag.IsVirtualDaliDeviceType(EnumTreeElementType.tetDaliVirtualRGBWDevice));
            Assert.True(TreeElementTag.IsVirtualDaliDeviceType(EnumTreeElementType.tetDaliVirtualWWCWDevice));
            Assert.False(TreeElementTag.IsRealDaliDeviceType(EnumTreeElementType.tetDaliVirtualWWCWDevice));
            Assert.False(TreeElementTag.IsRealDaliDeviceType(EnumTreeElementType.tetUnknown));
            Assert.False(TreeElementTag.IsVirtualDaliDeviceType(EnumTreeElementType.tetUnknown));
        }

        [Fact]
        public void AllDevices_SwitchOnAndOff_ReachEveryDevice()
        {
            TestAllDaliDevicesViewModel viewModel = new TestAllDaliDevicesViewModel(m_log, m_gateway, eDALI_SYSTEM);

            // Every lamp starts at level 0, so three 100s show the command reached all of them.
            viewModel.CommandSwitchAllOn.Execute(null);
            Assert.Equal(new byte[] { 100, 100, 100 }, new[] { m_lampA.Level, m_lampB.Level, m_lampC.Level });

            viewModel.CommandSwitchAllOff.Execute(null);
            Assert.Equal(new byte[] { 0, 0, 0 }, new[] { m_lampA.Level, m_lampB.Level, m_lampC.Level });
        }

        [Fact]
        public void Group_SetCommands_ReachItsMemberDevicesOnly()
        {
            TestDaliGroupViewModel group = SelectGroup(1);

            group.CommandSwitchOn.Execute(null);
            Assert.Equal(new byte[] { 0, 100, 100 }, new[] { m_lampA.Level, m_lampB.Level, m_lampC.Level });

            group.Brightness = 40;
            group.CommandSetBrightness.Execute(null);
            group.ColourTemperature = 3000;
            group.CommandSetColourTemperature.Execute(null);
            group.Red = 10;
            group.Green = 20;
            group.Blue = 30;
            group.White = 40;
            group.CommandSetColour.Execute(null);

            // A stays at its defaults of 0 throughout, while each set command reaches B and C.
            Assert.Equal(new byte[] { 0, 40, 40 }, new[] { m_lampA.Level, m_lampB.Level, m_lampC.Level });
            Assert.Equal(new[] { 0, 3000, 3000 }, new[] { m_lampA.ColourTemperature, m_lampB.ColourTemperature, m_lampC.ColourTemperature });
            Assert.Equal(new byte[] { 10, 20, 30, 40 }, new[] { m_lampC.Red, m_lampC.Green, m_lampC.Blue, m_lampC.White });
            Assert.Equal(0, m_lampA.Red);

            group.CommandSwitchOff.Execute(null);
            Assert.Equal(new byte[] { 0, 0, 0 }, new[] { m_lampA.Level, m_lampB.Level, m_lampC.Level });
        }

        [Fact]
        public void Group_ReadCommands_AnswerFromTheLowestAddressedDevice()
        {
            // A and B are both in group 0; A has the lower short address 1, so the reads answer
            // from it and B's 70 and 6500 must not appear.
            m_lampA.Level = 30;
            m_lampA.ColourTemperature = 2700;
            m_lampA.Red = 1;
            m_lampA.White = 4;
            m_lampB.Level = 70;
            m_lampB.ColourTemperature = 6500;
            TestDaliGroupViewModel group = SelectGroup(0);

            group.CommandReadBrightness.Execute(null);
            group.CommandReadColourTemperature.Execute(null);
            group.CommandReadColour.Execute(null);

            Assert.Equal(30, group.Brightness);
            Assert.Equal(2700, group.ColourTemperature);
            Assert.Equal(new byte[] { 1, 0, 0, 4 }, new[] { group.Red, group.Green, group.Blue, group.White });
        }

        [Fact]
        public void RealDevice_Commands_ReachItAlone_AndItsStateNamesTheSetBits()
        {
            TestDaliRealDeviceViewModel device = SelectRealDevice(0);

            device.CommandSwitchOn.Execute(null);
            device.CommandReadDeviceState.Execute(null);
            // At level 100 the simulated state byte is 0x04, which the view model is expected to
            // name "lamp on"; at level 0 the byte is 0 and no name is expected.
            Assert.Equal("lamp on", device.DeviceState);
            Assert.Equal(new byte[] { 0, 0, 100 }, new[] { m_lampA.Level, m_lampB.Level, m_lampC.Level });

            device.CommandSwitchOff.Execute(null);
            device.CommandReadDeviceState.Execute(null);
            Assert.Equal(string.Empty, device.DeviceState);
        }

        [Fact]
        public void RealDevice_ReadOfAnAbsentDevice_KeepsTheShownValues()
        {
            TestDaliRealDeviceViewModel device = SelectRealDevice(1);
            device.Brightness = 55;

            // Both reads make the gateway throw; the test expects the view model to keep
            // Brightness at 55 and the state empty instead of letting the exception escape
            // Execute.
            device.CommandReadBrightness.Execute(null);
            device.CommandReadDeviceState.Execute(null);

            Assert.Equal(55, device.Brightness);
            Assert.Equal(string.Empty, device.DeviceState);
        }

        [Fact]
        public void Scene_Recall_MovesTheDevicesThatHaveALevelForIt()
        {
            DaliSceneManager sceneManager = new DaliSceneManager();
            sceneManager.Scenes.Add(new DaliScene("Evening", 3));
            // RecallScene visits every device on the line: A has a level for scene 3, B only for
            // scene 4 and C none, so only A moves, B keeps its initial 0 and C its 50.
            m_lampA.SceneLevels[3] = 20;
            m_lampB.SceneLevels[4] = 90;
            m_lampC.Level = 50;
            TestDaliScenesViewModel scenes = new TestDaliScenesViewModel(m_log, m_gateway, eDALI_SYSTEM, sceneManager);

            scenes.SelectedItem = sceneManager.Scenes[0];
            ((TestDaliSceneViewModel)scenes.SelectedViewModel).CommandRecall.Execute(null);

            Assert.Equal(new byte[] { 20, 0, 50 }, new[] { m_lampA.Level, m_lampB.Level, m_lampC.Level });
        }

        [Fact]
        public void List_NewSelectionAndDispose_DisposeTheNestedViewModel()
        {
            TestDaliGroupsViewModel groups = new TestDaliGroupsViewModel(m_log, m_gateway, eDALI_SYSTEM, m_virtualDeviceManager);
            groups.SelectedItem = m_virtualDeviceManager.VirtualDevices[0];
            // Kept to check it is disposed once another item is selected.
            TestViewModelBase first = groups.SelectedViewModel;

            groups.SelectedItem = m_virtualDeviceManager.VirtualDevices[1];
            TestViewModelBase second = groups.SelectedViewModel;
            Assert.True(first.Disposed);
            Assert.Equal("WWCW 1", ((TestDaliGroupViewModel)second).Name);

            // Disposing the list disposes the nested view model it still holds; clearing the
            // selection afterwards leaves none.
            groups.Dispose();
            Assert.True(second.Disposed);
            groups.SelectedItem = null;
            Assert.Null(groups.SelectedViewModel);
        }

        /// <summary>
        /// Builds a fresh list view model per call; the cast fails if the list creates another type
        /// for a virtual device.
        /// </summary>
        private TestDaliGroupViewModel SelectGroup(int _iIndex)
        {
            TestDaliGroupsViewModel groups = new TestDaliGroupsViewModel(m_log, m_gateway, eDALI_SYSTEM, m_virtualDeviceManager);
            groups.SelectedItem = m_virtualDeviceManager.VirtualDevices[_iIndex];
            return (TestDaliGroupViewModel)groups.SelectedViewModel;
        }

        private TestDaliRealDeviceViewModel SelectRealDevice(int _iIndex)
        {
            TestDaliRealDevicesViewModel devices = new TestDaliRealDevicesViewModel(m_log, m_gateway, eDALI_SYSTEM, m_realDeviceManager);
            devices.SelectedItem = m_realDeviceManager.RealDevices[_iIndex];
            return (TestDaliRealDeviceViewModel)devices.SelectedViewModel;
        }
    }
}
