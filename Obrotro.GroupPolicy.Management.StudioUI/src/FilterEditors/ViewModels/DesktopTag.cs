/*
 * Filter entry that edits a desktop tag filter: it keeps the filter's controller address and tag
 * id in step with bindable properties and loads the tag dictionary for the combo lazily. Setting
 * Controller marks the tag list stale, and the next opening of the drop-down reads all tags from
 * that controller once; a failed read leaves the previous list in place. A controller address
 * resolved from the container at construction overrides any address carried by a filter assigned
 * later.
 */
using System;
using System.Collections.Generic;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors.ViewModels
{
    /// <summary>
    /// Desktop tag entry; the tag list is fetched from a controller when the drop-down opens.
    /// </summary>
    public class DesktopTag : FilterBase
    {
        private DesktopTagFilter _filter;
        private readonly bool _usingHostContextControllerAddress;
        /// <summary>
        /// Every Controller assignment sets this flag, and each fetch attempt clears it whether or
        /// not it succeeds, so a failing controller is not queried again until the address changes.
        /// </summary>
        private bool _updateDesktopTags;
        private bool _desktopTagsDropDownOpen;
        private string _controllerAddress;

        public DesktopTag(IUnityContainer container, IFilterCommands filterCommands) : base(container, filterCommands)
        {
            // Created before the host address is applied, because the Controller setter writes the
            // address into this filter.
            _filter = new DesktopTagFilter(new TransactionalPropertyBag());

            // A controller address from the hosting console takes priority and locks the
            // controller field.
            string controllerAddress = container.Resolve<string>("ControllerAddress");
            if (!string.IsNullOrEmpty(controllerAddress))
            {
                _usingHostContextControllerAddress = true;
                Controller = controllerAddress;
            }

            // Evaluated once here, so the field stays editable only when no host address was
            // found; a later Filter assignment does not change it.
            ControllerEnabled = string.IsNullOrEmpty(Controller);
        }

        public override IFilter Filter
        {
            get { return _filter; }
            set
            {
                _filter = (DesktopTagFilter) value;
                // With a host address, the stored filter's address is overwritten; otherwise the
                // stored address becomes Controller, which also marks the tag list for a reload.
                if (_usingHostContextControllerAddress)
                {
                    _filter.AdminAddress = Controller;
                }
                else
                {
                    Controller = _filter.AdminAddress;
                }
                if (DesktopTags == null)
                {
                    // Make sure something shows for the combo even if admin is absent.
                    DesktopTags = new Dictionary<Guid, string> { { _filter.Uuid, _filter.FilterValue } };
                }
            }
        }

        public Guid FilterValue
        {
            get { return _filter.Uuid; }
            set
            {
                _filter.Uuid = value;
                OnPropertyChanged(() => FilterValue);
            }
        }

        public bool DesktopTagsDropDownOpen
        {
            get { return _desktopTagsDropDownOpen; }
            set
            {
                _desktopTagsDropDownOpen = value;
                OnPropertyChanged(() => DesktopTagsDropDownOpen);

                // Only opening triggers a fetch; closing just records the state.
                if (value)
                {
                    InitializeDesktopTags();
                }
            }
        }

        public string Controller
        {
            get { return _controllerAddress; }
            set
            {
                _controllerAddress = value;
                _updateDesktopTags = true;
                _filter.AdminAddress = value;
                OnPropertyChanged(() => Controller);
            }
        }

        public bool ControllerEnabled
        {
            get { return PropertyBag.Get(() => ControllerEnabled); }
            set { PropertyBag.Set(() => ControllerEnabled, value); }
        }

        public IDictionary<Guid, string> DesktopTags
        {
            get { return PropertyBag.Get(() => DesktopTags); }
            set { PropertyBag.Set(() => DesktopTags, value); }
        }

        /// <summary>
        /// Fetches at most once per controller change; an error reports the message.
        /// </summary>
        private void InitializeDesktopTags()
        {
            if (!_updateDesktopTags)
            {
                return;
            }
            try
            {
                // The result is keyed by Guid like FilterValue, so the selected tag id can be
                // found in it.
                DesktopTags = DesktopTagFilter.ReadAllTags(Controller, null);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
            finally
            {
                _updateDesktopTags = false;
            }
        }
    }
}
