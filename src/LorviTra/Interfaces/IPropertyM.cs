/*
 * Describes a property definition by order, Guid, name, length and extra text, with a get-only
 * ValueType.
 */
using DataAccessLib.Models;
using System;

namespace LorviTra.Interfaces
{
    public interface IPropertyM
    {
        int OrderID { get; set; }
        Guid ID { get; set; }
        string Name { get; set; }
        int Length { get; set; }
        PropertyTypeEnum ValueType { get; }
        string ExtraString { get; set; }
    }
}
