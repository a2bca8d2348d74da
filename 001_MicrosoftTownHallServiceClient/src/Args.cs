using System;

namespace Microsoft.TownHall.ServiceClient
{
	/// <summary>
    /// Event args used when a sign-in request completes. 
    /// </summary>
    public class SignInCompletedEventArgs : EventArgs
    {
        public bool Succeeded { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Left unset by the constructor, so it stays null until a caller assigns it; the client
        /// assigns a blank User when sign-in fails.
        /// </summary>
        public User UserAccount { get; set; }


        /// <summary>
        /// When succeeded is false, errorMessage is the only failure detail these args carry; both
        /// values are stored as given.
        /// </summary>
        public SignInCompletedEventArgs(bool succeeded, string errorMessage)
        {
            this.Succeeded = succeeded;
            this.ErrorMessage = errorMessage;
        }
    }

    /// <summary>
    /// Event args used when an new user registration request has completed. 
    /// </summary>
    public class RegistrationCompletedEventArgs : EventArgs
    {
        public User User { get; set; }
        

        /// <summary>
        /// The user is stored as given; a null user is not rejected here.
        /// </summary>
        public RegistrationCompletedEventArgs(User user)
        {
            this.User =  user;
        }
    }

    
    /// <summary>
    /// Event args to be passed back when a new question has been posted. 
    /// </summary>
    public class QuestionPostedEventArgs : EventArgs
    {
        private Nugget question;
        private DateTime updatedDateTime;


        /// <summary>
        /// Both values are stored unchanged, with no null check on the question.
        /// </summary>
        public QuestionPostedEventArgs(Nugget question, DateTime updatedDateTime)
        {
            // Goes through the property setter, which only assigns the backing field, so this is
            // the same as setting the field directly.
            this.Question = question;
            // UpdatedDateTime is a value type and defaults to DateTime.MinValue if never set.
            UpdatedDateTime = updatedDateTime;
        }


        public Nugget Question
        {
            get { return question; }
            set { question = value; }
        }


        public DateTime UpdatedDateTime
        {
            get { return updatedDateTime; }
            set { updatedDateTime = value; }
        }
    }


    /// <summary>
    /// Event args used when a category data download completes. 
    /// </summary>
    public class CategoriesDownloadedEventArgs : EventArgs
    {
        private CategoryList categories;
        private DateTime updatedDateTime;


        /// <summary>
        /// The list and its update time travel together so a handler can keep both; neither is
        /// validated or copied here.
        /// </summary>
        public CategoriesDownloadedEventArgs(CategoryList categories, DateTime updatedDateTime)
        {
            this.Categories = categories;
            this.UpdatedDateTime = updatedDateTime;
        }


        public CategoryList Categories
        {
            get { return categories; }
            set { categories = value; }
        }


        public DateTime UpdatedDateTime
        {
            get { return updatedDateTime; }
            set { updatedDateTime = value; }
        }
    }


    /// <summary>
    /// Event args used when a topic data download completes. 
    /// </summary>
    public class TopicsDownloadedEventArgs : EventArgs
    {
        private TopicList topics;
        private DateTime updatedDateTime;


        /// <summary>
        /// The topic list is stored as given, so a null list reaches the handler as null.
        /// </summary>
        public TopicsDownloadedEventArgs(TopicList topics, DateTime updatedDateTime)
        {
            this.Topics = topics;
            this.UpdatedDateTime = updatedDateTime;
        }


        public TopicList Topics
        {
            get { return topics; }
            set { topics = value; }
        }


        public DateTime UpdatedDateTime
        {
            get { return updatedDateTime; }
            set { updatedDateTime = value; }
        }
    }


    /// <summary>
    /// Event args used when a tags data download completes 
    /// </summary>
    public class TagsDownloadedEventArgs : EventArgs
    {
        private TagList tags;
        private DateTime updatedDateTime;


        /// <summary>
        /// Tags and their update time are stored together, unchecked.
        /// </summary>
        public TagsDownloadedEventArgs(TagList tags, DateTime updatedDateTime)
        {
            this.Tags = tags;
            this.UpdatedDateTime = updatedDateTime;
        }


        public TagList Tags
        {
            get { return tags; }
            set { tags = value; }
        }


        public DateTime UpdatedDateTime
        {
            get { return updatedDateTime; }
            set { updatedDateTime = value; }
        }
    }


    /// <summary>
    /// Event args to be passed back after the download of users data has been completed. 
    /// </summary>
    public class UsersDownloadedEventArgs : EventArgs
    {
        private UserList users;
        private DateTime updatedDateTime;


        /// <summary>
        /// The user list is stored as the same instance the caller passed.
        /// </summary>
        public UsersDownloadedEventArgs(UserList users, DateTime updatedDateTime)
        {
            this.Users = users;
            this.UpdatedDateTime = updatedDateTime;
        }


        public UserList Users
        {
            get { return users; }
            set { users = value; }
        }


        public DateTime UpdatedDateTime
        {
            get { return updatedDateTime; }
            set { updatedDateTime = value; }
        }
    }


    /// <summary>
    /// Event args to be passed back after the download of questions data has been completed. 
    /// </summary>
    public class QuestionsDownloadedEventArgs : EventArgs
    {
        private NuggetList nuggets;
        private DateTime updatedDateTime;


        /// <summary>
        /// Questions arrive as a NuggetList, the same Nugget type that QuestionPostedEventArgs
        /// carries.
        /// </summary>
        public QuestionsDownloadedEventArgs(NuggetList nuggets, DateTime updatedDateTime)
        {
            this.Nuggets = nuggets;
            this.UpdatedDateTime = updatedDateTime;
        }


        public NuggetList Nuggets
        {
            get { return nuggets; }
            set { nuggets = value; }
        }


        public DateTime UpdatedDateTime
        {
            get { return updatedDateTime; }
            set { updatedDateTime = value; }
        }
    }
}
