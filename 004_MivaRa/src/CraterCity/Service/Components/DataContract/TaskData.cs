using System.Runtime.Serialization;

namespace CraterCity.Service.Components.DataContract
{
    /// <summary>
    /// TaskData type is used to pass information about a submitted task to the task data providers.
    /// </summary>
    [DataContract]
    public class TaskData
    {
        /// <summary>
        /// Gets or sets the badge level.
        /// </summary>
        /// <value>
        /// The badge level.
        /// </value>
        [DataMember]
        public int BadgeLevel { get; set; }

        /// <summary>
        /// Gets or sets the task count.
        /// </summary>
        /// <value>
        /// The task count.
        /// </value>
        [DataMember]
        public int TaskCount { get; set; }

        /// <summary>
        /// Gets or sets the tasks for next badge.
        /// </summary>
        /// <value>
        /// The tasks for next badge.
        /// </value>
        [DataMember]
        public int TasksForNextBadge { get; set; }

        /// <summary>
        /// Gets or sets the reputation score.
        /// </summary>
        /// <value>
        /// The reputation score.
        /// </value>
        [DataMember]
        public string ReputationScore { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        [DataMember]
        public string Error { get; set; }
    }
}
