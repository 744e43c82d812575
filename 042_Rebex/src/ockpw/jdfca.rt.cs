namespace ockpw
{
    /// <summary>Distribution group information. </summary>
    class DistributionGroup : avmny
    {
        /// <summary> Returns a group with a given distinguished name. </summary>
        public static DistributionGroup GetOrCreate(string dn, string iri)
        {
            // The key joins iri and dn with a slash, so the same pair always gives the same key.
            var group = jtzuo.uvwhj<DistributionGroup>(iri + "/" + dn);
            if (group == null)
            {
                group = new DistributionGroup(dn, iri);
                jtzuo.zkmye(group);
            }
            return group;
        }

        public DistributionGroup(string dn, string iri) : base(dn, iri) { }

        /// <summary> Writes request XML for this group. </summary>
        public void WriteRequestXml(System.Xml.XmlWriter xml, trenx rInfo)
        {
            if (this.adyvh != null) xml.WriteStartElement(wtpmo.saqrw(this.glrhp), this.adyvh, this.glrhp);
            // Same check as above keeps the end paired with its start; the element is written
            // empty.
            if (this.adyvh != null) xml.WriteEndElement();
        }
    }
}
