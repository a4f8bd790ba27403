/*
 * Holds one allowed string with its own Guid, drawn afresh for each new instance. Neither property
 * raises change notifications.
 */
namespace LorviTra.Models
{
    using System;

    public class StringListPropertyItemM
    {
        private Guid _iD;
        private string _value;

        public StringListPropertyItemM()
        {
            ID = Guid.NewGuid();
        }

        public System.Guid ID { get => _iD; set => _iD = value; }
        public string Value { get => _value; set => _value = value; }
    }
}
