/*
 * Added sits before Edited, so Edited is 2 here but 1 in RecordStateEnum.
 */
namespace DataAccessLib.Models
{
    public enum RecordStateHelperEnum { None, Added, Edited, Deleted } 
}
