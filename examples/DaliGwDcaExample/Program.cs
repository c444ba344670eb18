/*
 * Sets up a simulated gateway and three managers, then hosts the DALI gateway view in a WPF window
 * until that window closes. The real devices' short addresses 0 to 2, the virtual devices' groups
 * 0 and 1 and scene number 1 are what the view will address. They therefore have to agree with the
 * devices and scene levels given to the gateway.
 */
using System;
using System.Windows;
using Dratalix.CS.DaliGateway;
using Dratalix.CS.DaliGwDca;
using Dratalix.CS.DaliGwDca.Views;

namespace Dratalix.CS.DaliGwDcaExample
{
    /// <summary>
    /// Does the host's part: creates the simulated gateway with three lamps in two groups and a
    /// scene, the managers with them, and shows the plug-in's view in a window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF needs its UI thread to run in a single-threaded apartment, so Main must carry this
        /// attribute.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            SimulatedDaliGateway gateway = new SimulatedDaliGateway();
            // Index 1 matches the number of "Scene 1" below, so recalling that scene gives these
            // two lamps different levels.
            gateway.AddDevice(EnumDaliSystem.Dali1, 0, 0).SceneLevels[1] = 30;
            gateway.AddDevice(EnumDaliSystem.Dali1, 1, 0).SceneLevels[1] = 60;
            gateway.AddDevice(EnumDaliSystem.Dali1, 2, 1);

            DaliRealDeviceManager realDeviceManager = new DaliRealDeviceManager();
            realDeviceManager.RealDevices.Add(new DaliRealDevice("Lamp 1", 0));
            realDeviceManager.RealDevices.Add(new DaliRealDevice("Lamp 2", 1));
            realDeviceManager.RealDevices.Add(new DaliRealDevice("Lamp 3", 2));
            DaliVirtualDeviceManager virtualDeviceManager = new DaliVirtualDeviceManager();
            virtualDeviceManager.VirtualDevices.Add(new DaliVirtualDevice("RGBW light (group 0)", 0));
            virtualDeviceManager.VirtualDevices.Add(new DaliVirtualDevice("WWCW light (group 1)", 1));
            DaliSceneManager sceneManager = new DaliSceneManager();
            sceneManager.Scenes.Add(new DaliScene("Scene 1", 1));

            DaliGwDcaView view = new DaliGwDcaView(gateway, realDeviceManager, virtualDeviceManager, sceneManager, "Simulated gateway");
            // Run blocks until the window closes, so the view is disposed only after the UI has
            // ended.
            new Application().Run(new Window { Title = "DALI gateway", Width = 600, Height = 400, Content = view });
            view.Dispose();
        }
    }
}
