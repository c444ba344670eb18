using System.Collections.Generic;
using Dratalix.CS.Common;

namespace Dratalix.CS.DaliGwDca.ViewModels
{
    /// <summary>
    /// What the lists of groups, real devices and scenes share: the items, the selected item and
    /// the view model that tests it. A new selection disposes the old view model.
    /// </summary>
    public abstract class TestDaliListViewModelBase<TItem> : TestViewModelBase where TItem : class
    {
        private TItem m_selectedItem;

        protected TestDaliListViewModelBase(ILogger _log, IGatewayFunctions _gatewayFunctions, EnumDaliSystem _eDaliSystem)
            : base(_log, _gatewayFunctions, _eDaliSystem)
        {
        }

        public IList<TItem> Items { get; protected set; }

        public TItem SelectedItem
        {
            get => m_selectedItem;
            set
            {
                SelectedViewModel?.Dispose();
                SelectedViewModel = value == null ? null : CreateViewModel(value);
                SetProperty(ref m_selectedItem, value);
                OnPropertyChanged(nameof(SelectedViewModel));
            }
        }

        /// <summary>
        /// The view model of the selected item, null while nothing is selected.
        /// </summary>
        public TestViewModelBase SelectedViewModel { get; private set; }

        public override void Dispose()
        {
            SelectedViewModel?.Dispose();
            base.Dispose();
        }

        protected abstract TestViewModelBase CreateViewModel(TItem _item);
    }
}
