// Stand-in for Microsoft.VisualBasic.Compatibility's FixedLengthString, which this machine's Mono
// does not have: a string kept at a fixed length, padded with NULs or cut.
namespace Microsoft.VisualBasic.Compatibility.VB6
{
	public class FixedLengthString
	{
		private readonly int m_Length;
		private string m_Value;

		public FixedLengthString(int MaxChars)
		{
			m_Length = MaxChars;
			Value = "";
		}

		public string Value
		{
			get { return m_Value; }
			set { m_Value = (value ?? "").Length >= m_Length ? value.Substring(0, m_Length) : value + new string('\0', m_Length - value.Length); }
		}
	}
}
