/*
 * Byte-backed and starting at Number = 1, so ListOfStrings is 4 and 0 is unnamed.
 */
using System;

namespace DataAccessLib.Models
{
    public enum PropertyTypeEnum :byte { Number = 0x01, String, ListOfNumbers, ListOfStrings}
}
