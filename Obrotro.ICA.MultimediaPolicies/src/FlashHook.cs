/*
 * Groups Flash policy values behind properties whose setters all raise one shared IsDefined flag.
 * Any single assignment through a property marks the whole group defined, even when the value
 * assigned is false or null.
 */
using System;
using System.Collections.Generic;

namespace Obrotro.ICA.MultimediaPolicies
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    class FlashHook
    {
        public Boolean IsDefined { get; set; }

        /// <summary>
        /// Plain field with no property, so writing it does not set IsDefined;
        /// FlashDefaultBehaviorIsDefined tracks it separately.
        /// </summary>
        public int _FlashDefaultBehavior;
        /// <summary>
        /// Setting this flag to false still sets IsDefined to true, because the setter raises
        /// IsDefined on every write.
        /// </summary>
        public Boolean FlashDefaultBehaviorIsDefined 
        {
            get { return _FlashDefaultBehaviorIsDefined; }
            set { _FlashDefaultBehaviorIsDefined = value; IsDefined = true; }
        }
        public Boolean _FlashDefaultBehaviorIsDefined;

        public Boolean FlashBackwardsCompatibility 
        {
            get { return _FlashBackwardsCompatibility; }
            set { _FlashBackwardsCompatibility = value; IsDefined = true; }
        }
        public Boolean _FlashBackwardsCompatibility;

        public List<SerializableKeyVal<string, int>> FlashUrlColorList 
        {
            get { return _FlashUrlColorList; }
            set { _FlashUrlColorList = value; IsDefined = true; }
        }
        public List<SerializableKeyVal<string, int>> _FlashUrlColorList;

        public List<List<string>> FlashUrlCompatibilityList 
        {
            get { return _FlashUrlCompatibilityList; }
            set { _FlashUrlCompatibilityList = value; IsDefined = true; }
        }
        public List<List<string>> _FlashUrlCompatibilityList; 

        public Boolean FlashIntelligentFallback 
        {
            get { return _FlashIntelligentFallback; }
            set { _FlashIntelligentFallback = value; IsDefined = true; }
        }
        public Boolean _FlashIntelligentFallback;


        public int FlashConnectionMngmt
        {
            get { return _FlashConnectionMngmt; }
            set { _FlashConnectionMngmt = value; IsDefined = true; }
        }
        public int _FlashConnectionMngmt;

    }
}
