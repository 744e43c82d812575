namespace rtuin {
  using System;

  // class providing usefull methods for handling with Exchange IDs
  internal class fhanp {
    // each ID is represented by both base64 encoded value and "raw" value suffixed by '-'
    private readonly string rawId;  // raw ID value
    private readonly string rawChangeKey;   // raw Change key
    private readonly string base64Id;   // base64 encoded ID value
    private readonly string base64ChangeKey;   // base64 encoded Change key

    // raw ID value is used when sending requests
    public string qtipl { get { return this.rawId; } }
    // same for raw change key
    public string jlbck { get { return this.rawChangeKey; } }

    // base64 ID value
    public string dgssy { get { return this.base64Id; } }

    // same for base64 change key
    public string wserr { get { return this.base64ChangeKey; } }

    // constructor, accepts either base64 encoded or raw (suffixed by '-') values
    internal fhanp(string id, string changeKey) {
      if (id == null) {
        throw new ArgumentNullException("id");
      }

      if (id.Length == 0) {
        throw new ArgumentException("ID cannot be empty.", "id");
      }

      // A lone '-' would become an empty value once the suffix is trimmed.
      if (id.Equals("-", StringComparison.OrdinalIgnoreCase)) {
        throw new ArgumentException("ID does not have a valid value.", "id");
      }

      if (changeKey != null) {
        if (changeKey.Length == 0) {
          throw new ArgumentException("Change key cannot be empty.", "changeKey");
        }

        if (changeKey.Equals("-", StringComparison.OrdinalIgnoreCase)) {
          throw new ArgumentException("Change key does not have a valid value.", "changeKey");
        }
      }

      // A trailing '-' marks the raw form; anything else is taken as base64.
      bool isRawValue = !id.EndsWith("-", StringComparison.OrdinalIgnoreCase);
      // With no change key, the change key takes the ID's form, so a null key never triggers the
      // mismatch check.
      bool isRawChangeKey = changeKey != null ? !changeKey.EndsWith("-", StringComparison.OrdinalIgnoreCase) : isRawValue;

      // Both values must use the same form, e.g. a base64 ID with a '-' suffixed change key is
      // rejected.
      if (isRawValue != isRawChangeKey) {
        throw new ArgumentException("ID and Change key value mismatched.");
      }

      // base64 was submitted
      if (isRawValue) {
        this.base64Id = id;
        this.base64ChangeKey = changeKey;

        // Throws FormatException when the text is not valid base64.
        byte[] idRaw = Convert.FromBase64String(id);
        byte[] changeKeyRaw = null;
        if (changeKey != null)
          changeKeyRaw = Convert.FromBase64String(changeKey);

        // The ID and the change key are both encoded as ascii_url_safe.
        this.rawId = string.Concat(hhbsn.vilsc(idRaw, hhbsn.otsxv.ascii_url_safe), '-');
        if (changeKeyRaw != null)
          this.rawChangeKey = string.Concat(hhbsn.vilsc(changeKeyRaw, hhbsn.otsxv.ascii_url_safe), '-');
      } else {  // raw ID was submitted
        this.rawId = id;
        this.rawChangeKey = changeKey;

        // Every trailing '-' is trimmed, not just the one suffix.
        this.base64Id = Convert.ToBase64String(hhbsn.bjwdx(id.TrimEnd('-'), hhbsn.otsxv.ascii_url_safe));
        if (changeKey != null) {
          byte[] changeKeyBytes = hhbsn.bjwdx(changeKey.TrimEnd('-'), hhbsn.otsxv.ascii_url_safe);
          // The base64 change key stays null when the conversion yields no bytes.
          if (changeKeyBytes != null) {
            this.base64ChangeKey = Convert.ToBase64String(changeKeyBytes);
          }
        }
      }
    }

    // provide the caller with raw value
    public override string ToString() { return this.rawId; }
  }
}
