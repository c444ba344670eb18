/*
 * Offers one command that recalls a given scene, by its number, on all devices of the system. The
 * scene's name is kept for display.
 */
using System;
using System.Windows.Input;
using Dratalix.CS.Common;
using Dratalix.CS.KnxEtsAppLibrary.Framework;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    public interface ITestDaliSceneViewModel : IDisposable
    {
    }

    /// <summary>
    /// Recalls a DALI scene on all devices.
    /// </summary>
    public class TestDaliSceneViewModel : TestViewModelBase, ITestDaliSceneViewModel
    {
        public TestDaliSceneViewModel(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, DaliScene _daliScene)
            : base(_log, _gatewayFunctions, _eDaliSystem)
        {
            if (_daliScene == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_daliScene)));
            }
            // Name is copied once here. The command captures the scene itself and reads its Number
            // when it runs.
            Name = _daliScene.Name;
            // The command parameter is ignored, and RecallScene broadcasts the scene without
            // taking a device address.
            CommandRecall = new RelayCommand(param => GatewayFunctions.RecallScene(DaliSystem, _daliScene.Number));
        }

        public string Name { get; private set; }

        public ICommand CommandRecall { get; private set; }
    }
}
