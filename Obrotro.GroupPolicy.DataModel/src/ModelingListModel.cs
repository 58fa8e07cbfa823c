using System;

namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// Modeling list item model
    /// </summary>
    public class ModelingListModel
    {
        /// <summary>
        /// Create new instance of modeling list model
        /// </summary>
        public ModelingListModel(
            string name, 
            string user, 
            string computer, 
            string userResults,
            string computerResults) : this(name, user, computer, userResults, 
                computerResults, DateTime.Now)
        {
        }

        /// <summary>
        /// Create new instance of modeling list model
        /// </summary>
        public ModelingListModel(
            string name, 
            string user, 
            string computer, 
            string userResults,
            string computerResults, 
            DateTime lastRefreshed)
        {
            Name = name;
            User = user;
            Computer = computer;
            UserResults = userResults;
            ComputerResults = computerResults;
            LastRefreshed = lastRefreshed;
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// User
        /// </summary>
        public string User
        {
            get;
            set;
        }

        /// <summary>
        /// Computer
        /// </summary>
        public string Computer
        {
            get;
            set;
        }

        /// <summary>
        /// UserResults
        /// </summary>
        public string UserResults
        {
            get;
            set;
        }

        /// <summary>
        /// ComputerResults
        /// </summary>
        public string ComputerResults
        {
            get;
            set;
        }

        /// <summary>
        /// Last refreshed
        /// </summary>
        public DateTime LastRefreshed
        {
            get;
            set;
        }
    }
}
