/*
 * DarJaryan is set to 1, so the following members take 2 through 5.
 */
namespace DataAccessLib.Models
{
    public enum VaziatResidAnbarEnum : int { DarJaryan = 1, ErsalShodeh_Naghes, ErsalShodeh_Kamel, Baygani, Deleted }
}
