/*
 * Requires a Guid identifier and a display Name on implementing types.
 */
using System;

namespace DataAccessLib.Interfaces
{
    public interface IVahed
    {
        Guid _identifier { get; set; }

        string Name { get; set; }
    } 
}
