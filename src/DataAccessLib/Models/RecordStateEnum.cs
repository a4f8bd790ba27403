/*
 * Record states None, Edited and Deleted take the implicit values 0, 1 and 2.
 */
namespace DataAccessLib.Models
{
    public enum RecordStateEnum { None, Edited, Deleted }
}
