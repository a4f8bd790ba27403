/*
 * Maps a group record to a database table through EF6 attributes and exposes each column as a
 * property whose setter calls RaisePropertyChanged from BaseM, in most cases only when the value
 * actually changes. Groups form a tree: ParentID is the nullable foreign key behind Parent, so a
 * group with a null ParentID has no parent. GroupChilds, Kalas, RelatedHesabs and
 * SpacialProperties are virtual collections, which EF6 lazy-loading proxies can fill on first
 * access.
 */
namespace DataAccessLib.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    using System.Linq.Expressions;
    using Common;

    [Table("f7aazxsz0lbxcf")]
    public class GroupKalaM : BaseM
    {
        /// <summary>
        /// Every new group starts as TypeGroupKala.Normal, and callers change Type afterwards for
        /// any other kind.
        /// </summary>
        public GroupKalaM()
        {
            this.Type = TypeGroupKala.Normal;
        }

        private long id;
        [Column("f7aa0lbf")]
        public long ID { get => id; set { if (id != value) { id = value; RaisePropertyChanged(nameof(ID)); } } }

        private string code;
        /// <summary>
        /// The unique index makes the database reject a second group with the same Code, so a
        /// duplicate fails when changes are saved, not when this property is set.
        /// </summary>
        [Column("f7aa0lbffsd")]
        [Index("IX_dsjkfasajc", IsUnique = true)]
        public string Code { get => code; set { if (code != value) { code = value; RaisePropertyChanged(nameof(Code)); } } }

        private string name;
        [Column("f7aa0lbfmbnb")]
        public string Name { get => name; set { if (name != value) { name = value; RaisePropertyChanged(nameof(Name)); } } }

        private GroupKalaM parent;
        [Column("f7aa0lbfqweyrwzxcbnnv")]
        [ForeignKey(nameof(ParentID))]
        public GroupKalaM Parent { get => parent; set { if (parent != value) { parent = value; RaisePropertyChanged(nameof(Parent)); } } }

        private long? parentID;
        /// <summary>
        /// Nullable so that a group can sit at the root of the tree. Parent is tied to this value
        /// through the ForeignKey attribute on Parent.
        /// </summary>
        [Column("cli1")]
        public long? ParentID { get => parentID; set { if (parentID != value) { parentID = value; RaisePropertyChanged(() => ParentID); } } }

        private string tozihat;
        [Column("f7aa0lbfzxczv")]
        public string Tozihat { get => tozihat; set { if (tozihat != value) { tozihat = value; RaisePropertyChanged(nameof(Tozihat)); } } }


        private TypeGroupKala type;
        [Column("f7aa0lbfxcbnbv")]
        public TypeGroupKala Type { get => type; set { if (type != value) { type = value; RaisePropertyChanged(nameof(Type)); } } }


        private int orderIndex;
        /// <summary>
        /// Unlike most setters here, this one raises a notification on every assignment, even one
        /// that repeats the current value.
        /// </summary>
        [Column("cxd")]
        public int OrderIndex { get => orderIndex; set { orderIndex = value; RaisePropertyChanged(() => OrderIndex); } }


        private string formulMohasebehNameKala;
        /// <summary>
        /// RaisePropertyChanged is not called here, unlike the other mapped properties in this
        /// class.
        /// </summary>
        [Column("uq1")]
        public string FormulMohasebehNameKala { get => formulMohasebehNameKala; set => formulMohasebehNameKala = value; }

        public virtual System.Collections.ObjectModel.ObservableCollection<KalaM> Kalas { get; set; }

        public virtual System.Collections.ObjectModel.ObservableCollection<GroupKalaM> GroupChilds { get; set; }

        public virtual System.Collections.ObjectModel.ObservableCollection<HesabM> RelatedHesabs { get; set; }

        public virtual System.Collections.ObjectModel.ObservableCollection<GroupKalaSpacialPropertyM> SpacialProperties { get; set; }


        /// <summary>
        /// For example, Name "Tools" with Code "12" gives "Tools (12)", and a null Name leaves "
        /// (12)".
        /// </summary>
        public override string ToString()
        {
            return $"{this.Name} ({this.Code})";
        }
    }
}
