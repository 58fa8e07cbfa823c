/*
 * Holds Flash-related UI policy values split across two defined flags. FlashLatencyThreshold's
 * setter raises IsDefined, while every other property setter raises IsFlashDefined.
 */
using System;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.MultimediaPolicies
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    class UI
    {
        public Boolean IsDefined { get; set; }  //not structured
        public Boolean _FlashRedirectionEnable;
        public Boolean IsFlashDefined { get; set; }
        public Boolean FlashRedirectionEnable 
        {
            get { return _FlashRedirectionEnable; }
            set { _FlashRedirectionEnable = value; IsFlashDefined = true; }
        }

        /// <summary>
        /// No member of this class sets IsBCDefined; it changes only when assigned directly.
        /// </summary>
        public Boolean IsBCDefined { get; set; }
        public int FlashLatencyThreshold 
        {
            get { return _FlashLatencyThreshold; }
            set { _FlashLatencyThreshold = value; IsDefined = true; }
        }
        public int _FlashLatencyThreshold;
        public Boolean FlashConnectionManagementEnable 
        {
            get { return _FlashConnectionManagementEnable; }
            set { _FlashConnectionManagementEnable = value; IsFlashDefined = true; }
        }
        public Boolean _FlashConnectionManagementEnable;

        /// <summary>
        /// Assigning false here still marks IsFlashDefined true, since the setter raises it on
        /// every write.
        /// </summary>
        public Boolean FlashUrlColorList_IsDefined 
        {
            get { return _FlashUrlColorList_IsDefined; }
            set { _FlashUrlColorList_IsDefined = value; IsFlashDefined = true; }
        }
        public Boolean _FlashUrlColorList_IsDefined;
        /// <summary>
        /// Writing this field, or any other underscore-prefixed field, directly bypasses the
        /// defined flags.
        /// </summary>
        public string _FlashUrlColorList;
        public string FlashUrlColorList 
        {
            get { return _FlashUrlColorList; }
            set { _FlashUrlColorList = value; IsFlashDefined = true; }
        }

        public Boolean _HDXFlashBackwardsCompatibility;
        public Boolean HDXFlashBackwardsCompatibility 
        {
            get { return _HDXFlashBackwardsCompatibility; }
            set { _HDXFlashBackwardsCompatibility = value; IsFlashDefined = true; }
        }

        public Boolean _EnableCSF;
        public Boolean EnableCSF
        {
            get { return _EnableCSF; }
            set { _EnableCSF = value; IsFlashDefined = true; }
        }
        
    }
}
