/*
 * Keeps the bindable state of a window (its title, whether the cancel button shows, and the object
 * it hosts) and raises PropertyChanged so a view can follow it. The cancel command does no closing
 * itself; it only calls whatever OperationOnClosing holds, so the owner decides what closing
 * means.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Dratalix.CS.KnxEtsAppLibrary.Framework;
using System.Windows;

namespace Dratalix.CS.KnxEtsAppLibrary.CustomWindows.ViewModels
{
    public class CustomWindowViewModel : INotifyPropertyChanged
    {
        #region Constants

        private const string sDEFAULT_TITLE = "Title";

        #endregion

        #region Operators

        public event PropertyChangedEventHandler PropertyChanged;

        public CustomWindowViewModel()
        {
            m_sTitle = sDEFAULT_TITLE;
            m_fBtnCancelVisibility = true;
            m_content = null;
            // Clicking cancel runs OnBtnCancel_Clicked, which goes through Close to the
            // OperationOnClosing callback; the command parameter is ignored.
            CommandBtnCancel = new RelayCommand(param => OnBtnCancel_Clicked());
        }

        #endregion

        #region Methods

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnBtnCancel_Clicked() => Close();

        private void Close()
        {
            // If no callback has been set, clicking cancel does nothing.
            OperationOnClosing?.Invoke();
        }

        #endregion

        #region Variables

        private string m_sTitle;
        private bool m_fBtnCancelVisibility;
        private object m_content;

        #endregion

        #region Properties

        public string Title
        {
            get => m_sTitle;
            set
            {
                if (m_sTitle != value)
                {
                    m_sTitle = value;
                    OnPropertyChanged(nameof(Title));
                }
            }
        }

        public bool BtnCancelVisibility
        {
            get => m_fBtnCancelVisibility;
            set
            {
                // Unlike Title and Content, this setter raises PropertyChanged even when the value
                // is unchanged.
                m_fBtnCancelVisibility = value;
                OnPropertyChanged(nameof(BtnCancelVisibility));
            }
        }

        public object Content
        {
            get => m_content;
            set
            {
                // With object operands this is a reference comparison, so an equal but distinct
                // object still counts as a change and raises the event.
                if (m_content != value)
                {
                    m_content = value;
                    OnPropertyChanged(nameof(Content));
                }
            }
        }

        public Action OperationOnClosing { get; set; }

        public ICommand CommandBtnCancel { get; private set; }

        #endregion
    }
}
