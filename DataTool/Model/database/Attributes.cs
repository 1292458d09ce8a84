using System;

namespace DataTool.Model.database
{
    /// <summary>Marks a primary key column of a model's table; Identity marks an identity key.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class KeyAttribute : Attribute
    {
        public bool Identity { get; set; }
    }

    /// <summary>
    /// Marks a property that is not a column of the model's table but of Table, joined on the
    /// column On that both tables share. It is filled on reads and never written.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class JoinedAttribute : Attribute
    {
        public JoinedAttribute(string table, string on)
        {
            Table = table;
            On = on;
        }

        public string Table { get; }
        public string On { get; }
    }
}
