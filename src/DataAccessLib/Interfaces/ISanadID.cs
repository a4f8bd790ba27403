/*
 * Declares the identity and numbering contract: ID, an optional OldID, SanadID as a long and int
 * part plus strings, and DateShamsi.
 */
using DataAccessLib.Models;

namespace DataAccessLib.Interfaces
{
    public interface ISanadID
    {
        long ID { get; set; }

        long? OldID { get; set; }

        long SanadID_1 { get; set; }

        int SanadID_2 { get; set; }

        string SanadID { get; set; }

        string OldSanadID { get; set; }

        string DateShamsi { get; set; }
    }
}
