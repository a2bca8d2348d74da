namespace Microsoft.TownHall.ServiceClient
{
  /// <summary>
  /// Handlers should check Succeeded before reading ErrorMessage or UserAccount.
  /// </summary>
  public delegate void SignInEventHandler(object sender, SignInCompletedEventArgs e);

  /// <summary>
  /// These args carry no success flag, so the User they hold is the only sign of the result.
  /// </summary>
  public delegate void RegistrationEventHandler(object sender, RegistrationCompletedEventArgs e);

  /// <summary>
  /// A delegate to react to the posting of a new question.
  /// </summary>
  public delegate void QuestionPostedEventHandler(object sender, QuestionPostedEventArgs e);

  /// <summary>
  /// A delegate to react to the download of categories data.
  /// </summary>
  public delegate void CategoriesDownloadedEventHandler(object sender, CategoriesDownloadedEventArgs e);

  /// <summary>
  /// Defines the delegate to be implemented to react to the download of Topics. 
  /// </summary>
  public delegate void TopicsDownloadedEventHandler(object sender, TopicsDownloadedEventArgs e);

  /// <summary>
  /// Defines the delegate to be implemented to react to the download of Tags. 
  /// </summary>
  public delegate void TagsDownloadedEventHandler(object sender, TagsDownloadedEventArgs e);

  /// <summary>
  /// Defines the delegate to be implemented to react to the download of Users. 
  /// </summary>
  public delegate void UsersDownloadedEventHandler(object sender, UsersDownloadedEventArgs e);

  /// <summary>
  /// Defines the delegate to be implemented to react to the download of Questions. 
  /// </summary>
  public delegate void QuestionsDownloadedEventHandler(object sender, QuestionsDownloadedEventArgs e);
}
