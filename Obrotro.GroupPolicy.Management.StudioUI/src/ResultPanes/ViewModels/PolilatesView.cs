using System.Windows.Input;
using Obrotro.GroupPolicy.Management.StudioUI.Services;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels
{
    using System.Linq.Expressions;

    using Obrotro.Console.CommonControls;

    /// <summary>
    /// Results-pane wrapper around the inner template list view model; every command and the
    /// refreshing state come from that inner model.
    /// </summary>
    public class PolilatesView : ViewModelBase
    {
        public PolilatesView(IUnityContainer container)
			: base(container)
		{
            this.PolilatesModel = new Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.PolilatesView(container, false);
            // Commands must be initialized before they are copied below, or the copied properties
            // would hold whatever the inner model had before initialization.
            this.PolilatesModel.InitializeCommands();

            // Copied once at construction; if the inner model later replaces a command, these
            // properties keep the old instance.
            ImportPolilateCommand = PolilatesModel.ImportPolilateCommand;
            ExportPolilateCommand = PolilatesModel.ExportPolilateCommand;
            CreatePolicyCommand = PolilatesModel.CreatePolicyCommand;
            CreatePolilateCommand = PolilatesModel.CreatePolilateCommand;
            UpdatePolilateCommand = PolilatesModel.UpdatePolilateCommand;
            DeletePolilateCommand = PolilatesModel.DeletePolilateCommand;
            
            // Forwards change notifications, so bindings to IsRefreshing update when the inner
            // model's flag changes.
            this.LinkDependentProperty<bool, bool>(() => this.PolilatesModel.IsRefreshing, () => this.IsRefreshing);
        }

		#region Properties

        public Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.PolilatesView PolilatesModel
        {
            get { return this.PropertyBag.Get(() => this.PolilatesModel); }
            set { this.PropertyBag.Set(() => this.PolilatesModel, value); }
        }

        public bool IsRefreshing 
        { 
            get 
            { 
                return this.PolilatesModel.IsRefreshing; 
            } 
        }
        
		#endregion Properties

        #region Commands Handling

        public ICommand ImportPolilateCommand
		{
			get;
            private set;
		}

		public ICommand ExportPolilateCommand
		{
			get;
            private set;
		}
		
		public ICommand CreatePolicyCommand
		{
			get;
            private set;
		}
		
		public ICommand CreatePolilateCommand
		{
			get;
            private set;
		}
		
		public ICommand UpdatePolilateCommand
		{
			get;
            private set;
		}
		
		public ICommand DeletePolilateCommand
		{
			get;
            private set;
		}
		
		
		#endregion Commands Handling

		#region Exposed Methods

        public void ReloadPolilates()
		{
			if (this.PolilatesModel != null)
			{
                this.PolilatesModel.ReloadPolilates();
			}
		}
        
		/// <summary>
		/// Always returns true, whether or not an inner model exists to update.
		/// </summary>
		public bool UpdateSelection()
		{
			if (this.PolilatesModel != null)
			{
                this.PolilatesModel.UpdateSelection();
			}
			return true;
		}
		
		#endregion Exposed Methods
    }
}
