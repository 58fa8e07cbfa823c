/*
 * A result-pane view model that wraps a controls-layer TemplatesView and passes its features
 * through. The constructor builds that inner model, has it set up its commands, and then copies
 * six of its command references onto this object. IsRefreshing reads through to the inner model,
 * and the two public methods hand their work to it when it is present.
 */
using System.Windows.Input;
using Obrotro.GroupPolicy.Management.StudioUI.Services;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels
{
    using System.Linq.Expressions;

    using Obrotro.Console.CommonControls;

    public class TemplatesView : ViewModelBase
    {
        public TemplatesView(IUnityContainer container)
			: base(container)
		{
            this.TemplatesModel = new Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.TemplatesView(container, false);
            // This has to run before the command properties are read below. Each one is copied
            // only once, so if the inner model later replaces a command, this wrapper will not see
            // the change.
            this.TemplatesModel.InitializeCommands();

            ImportTemplateCommand = TemplatesModel.ImportTemplateCommand;
            ExportTemplateCommand = TemplatesModel.ExportTemplateCommand;
            CreatePolicyCommand = TemplatesModel.CreatePolicyCommand;
            CreateTemplateCommand = TemplatesModel.CreateTemplateCommand;
            UpdateTemplateCommand = TemplatesModel.UpdateTemplateCommand;
            DeleteTemplateCommand = TemplatesModel.DeleteTemplateCommand;
            
            // Ties this IsRefreshing to the inner model's value, because the getter below only
            // reads through and there is no setter to raise a change.
            this.LinkDependentProperty<bool, bool>(() => this.TemplatesModel.IsRefreshing, () => this.IsRefreshing);
        }

		#region Properties

        public Obrotro.GroupPolicy.Management.StudioUI.Controls.ViewModels.TemplatesView TemplatesModel
        {
            // The value is stored in the base PropertyBag, keyed by this property's expression.
            get { return this.PropertyBag.Get(() => this.TemplatesModel); }
            set { this.PropertyBag.Set(() => this.TemplatesModel, value); }
        }

        public bool IsRefreshing 
        { 
            get 
            { 
                return this.TemplatesModel.IsRefreshing; 
            } 
        }
        
		#endregion Properties

        #region Commands Handling

        /// <summary>
        /// Like the other five command properties, this is set only in the constructor.
        /// </summary>
        public ICommand ImportTemplateCommand
		{
			get;
            private set;
		}

		public ICommand ExportTemplateCommand
		{
			get;
            private set;
		}
		
		public ICommand CreatePolicyCommand
		{
			get;
            private set;
		}
		
		public ICommand CreateTemplateCommand
		{
			get;
            private set;
		}
		
		public ICommand UpdateTemplateCommand
		{
			get;
            private set;
		}
		
		public ICommand DeleteTemplateCommand
		{
			get;
            private set;
		}
		
		
		#endregion Commands Handling

		#region Exposed Methods

        public void ReloadTemplates()
		{
			if (this.TemplatesModel != null)
			{
                this.TemplatesModel.ReloadTemplates();
			}
		}
        
		/// <summary>
		/// Returns true in every case, including when there is no model to update.
		/// </summary>
		public bool UpdateSelection()
		{
			if (this.TemplatesModel != null)
			{
                this.TemplatesModel.UpdateSelection();
			}
			return true;
		}
		
		#endregion Exposed Methods
    }
}
