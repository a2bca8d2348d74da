/*
 * Lists the three comparison kinds a constraint can express.
 */
namespace WelteRio.Player.Model.Configuration
{
    public enum ConstraintType
    {
        GreaterThan,
        LessThan,
        Equal,
    }
}
