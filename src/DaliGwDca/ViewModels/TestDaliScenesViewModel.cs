/*
 * Lists the scenes of one manager. Selecting a scene creates a scene test whose command recalls
 * that scene on all devices. Items is the manager's own list.
 */
using System;
using Dratalix.CS.Common;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    public interface ITestDaliScenesViewModel : IDisposable
    {
    }

    /// <summary>
    /// Chooses a DALI scene to recall.
    /// </summary>
    public class TestDaliScenesViewModel : TestDaliListViewModelBase<DaliScene>, ITestDaliScenesViewModel
    {
        public TestDaliScenesViewModel(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem, IDaliSceneManager _daliSceneManager)
            : base(_log, _gatewayFunctions, _eDaliSystem)
        {
            if (_daliSceneManager == null)
            {
                throw new ArgumentNullException(String.Format("Argument is not valid. ['{0}' must not be 'null']", nameof(_daliSceneManager)));
            }
            Items = _daliSceneManager.Scenes;
        }

        /// <summary>
        /// The base calls this on each new non-null selection and disposes the previous view model
        /// first.
        /// </summary>
        protected override TestViewModelBase CreateViewModel(DaliScene _item)
        {
            return new TestDaliSceneViewModel(Log, GatewayFunctions, DaliSystem, _item);
        }
    }
}
