/*
 * Per-user setting row with a Guid key, description, integer key, string value and index, linked
 * to its owning user through UserID. Alongside the mapped columns it tracks an unmapped
 * StateHelper: new instances start as Added, and a PropertyChanged handler wired in the
 * constructor marks any later change as Edited unless the row is still Added.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("xpaxlcpe14545f7aa0lbg1f")]
    public class UserSettingM : BaseM
    {
        Guid _id;
        string _description;
        int _key;
        string _value;
        int _index;
        RecordStateHelperEnum stateHelper;

        public UserSettingM()
        {
            ID = Guid.NewGuid();
            StateHelper = RecordStateHelperEnum.Added;

            // The handler is subscribed after ID and StateHelper are set, so the constructor's own
            // ID change never reaches it.
            PropertyChanged += UserSetting_PropertyChanged;
        }

        private void UserSetting_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // StateHelper's setter raises no event, so this name check only matters if other code
            // raises that name. For example, when a row whose state is not Added has Value changed
            // from "a" to "b", the event fires and the state becomes Edited; an Added row stays
            // Added.
            if (e.PropertyName != nameof(StateHelper))
            {
                if (StateHelper != RecordStateHelperEnum.Added)
                    StateHelper = RecordStateHelperEnum.Edited;
            }
        }

        [Column("f7a44acfff2f")]
        public Guid ID
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }

        [Column("f7a44acfff3f")]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged(nameof(Description));
                }
            }
        }

        [Column("dskjsdgfjdg")]
        public int Key
        {
            get { return _key; }
            // Key and Index raise a notification on every assignment, so reassigning the same
            // number still marks a non-Added row as Edited.
            set
            {
                _key = value;
                RaisePropertyChanged(() => Key);
            }
        }

        [Column("f7a44acfff4f")]
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    RaisePropertyChanged(nameof(Value));
                }
            }
        }

        [Column("f7a44acffbfa3f")]
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                RaisePropertyChanged(() => Index);
            }
        }

        /// <summary>
        /// ForeignKey ties this navigation property to UserID, so both describe the same owning
        /// user.
        /// </summary>
        [ForeignKey(nameof(UserID))]
        public virtual UserM User { get; set; }
        [Column("rdljghi")]
        public int UserID { get; set; }

        [NotMapped]
        public RecordStateHelperEnum StateHelper { get => stateHelper; set => stateHelper = value; }
    }
}
