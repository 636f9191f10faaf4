using System;

namespace EAGetMail
{
	/// <summary>
	/// A certificate context of Windows' crypt32, and the store that holds its private key.
	/// </summary>
	public class Certificate
	{
		internal IntPtr m_hCertContext = IntPtr.Zero;
		internal IntPtr m_hStore = IntPtr.Zero;

		public IntPtr Store
		{
			get { return m_hStore; }
		}
	}
}
