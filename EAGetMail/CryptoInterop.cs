/*
 * Wraps Windows CryptoAPI calls from crypt32.dll and advapi32.dll to verify, decrypt, encrypt and
 * sign PKCS#7 mail content, moving data between managed byte arrays and unmanaged buffers from
 * Marshal.AllocHGlobal. Each operation uses the two-call pattern of these APIs: a first call with
 * a zero output pointer reports the needed size, a buffer of that size is allocated, and a second
 * call fills it. VerifySignature hands multipart/signed mail to VerifyDetachedSignature. Otherwise
 * it decodes the last attachment as a signed blob, prefixes selected outer headers and loads oMail
 * from the result. DecryptMessage does the same header prefixing for decrypted content, while
 * EncryptMessage and SignMessage return encoded blobs to the caller.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using EAGetMail;

namespace EAGetMail
{
	/// <summary>
	/// Native win32 method calling for cryptography
	/// </summary>
	internal class CryptoInterop
	{
		/// <summary>
		/// Certificate context property identifiers, in the form taken by the dwPropId parameter of
		/// CertGetCertificateContextProperty and CertSetCertificateContextProperty.
		/// </summary>
		public static readonly uint KeyProvHandlePropId = 1;
		public static readonly uint KeyProvInfoPropId = 2;
		/// <summary>
		/// Key set flags occupy separate bits, so they can be combined with other flags by bitwise
		/// OR.
		/// </summary>
		public static readonly uint CRYPT_MACHINE_KEYSET = 0x00000020;
		public static readonly uint CRYPT_USER_KEYSET = 0x00001000;

		public static readonly uint KeySpecKeyExchange = 1;
		public static readonly uint KeySpecSignature = 2;

		/// <summary>
		/// Encoding type bits; every parameter structure built in this class sets EncodingType to
		/// both bits OR'd together, covering PKCS#7 message and X.509 certificate encodings.
		/// </summary>
		public static readonly uint X509AsnEncoding = 0x00000001;
		public static readonly uint Pkcs7AsnEncoding = 0x00010000;

	    public static string HashAlgorithmOid = "1.2.840.113549.2.5";

		/// <summary>
		/// With pvData zero, the API writes the needed size into pcbData instead of the property,
		/// the same size-query pattern the methods below use.
		/// </summary>
		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CertGetCertificateContextProperty(
			IntPtr pCertContext,
			uint dwPropId,
			IntPtr pvData,
			ref uint pcbData);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CertSetCertificateContextProperty(
			IntPtr pCertContext,
			uint dwPropId,
			uint dwFlags,
			IntPtr pvData);

		/// <summary>
		/// Length-and-pointer pair laid out like the Win32 CRYPT_DATA_BLOB; Data points at
		/// unmanaged memory.
		/// </summary>
		public struct DataBlob
		{
			public uint Length;
			public IntPtr Data;
		}

		/// <summary>
		/// Returns a store handle, or IntPtr.Zero on failure; a returned store has to be released
		/// with CertCloseStore.
		/// </summary>
		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern IntPtr PFXImportCertStore(
			ref DataBlob pPFX,
			IntPtr password,
			uint dwFlags
			);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CertCloseStore(
			IntPtr hCertStore,
			uint dwFlags
			);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern IntPtr CertCreateCertificateContext(
			uint dwCertEncodingType,
			IntPtr pbCertEncoded,
			uint cbCertEncoded
			);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern IntPtr CertFindCertificateInStore(
			IntPtr hCertStore,
			uint dwCertEncodingType,
			uint dwFindFlags,
			uint dwFindType,			
			IntPtr pvFindPara,
			IntPtr pPrevCertContext
			);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CertFreeCertificateContext(
			IntPtr pCertContext
			);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern IntPtr CertDuplicateCertificateContext(
			IntPtr pCertContext
			);

		/// <summary>
		/// The provider parameter is an IntPtr so that a predefined provider number can be passed
		/// as a pointer value, as DecryptMessage does with 10.
		/// </summary>
		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern IntPtr CertOpenStore(
			IntPtr lpszStoreProvider,
			uint dwEncodingType,
			IntPtr hCryptProv,
			uint dwFlags,
			IntPtr pvPara			
			);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CertAddCertificateContextToStore(
			IntPtr hCertStore,
			IntPtr pCertContext,
			uint dwAddDisposition,
			ref IntPtr ppStoreContext);

		/// <summary>
		/// The managed arrays marshal as native arrays of pointers and lengths; when pbSignedBlob
		/// is zero, pcbSignedBlob receives the required output size.
		/// </summary>
		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CryptSignMessage(
			ref SignMessagePara pSignPara,
			bool fDetachedSignature,
			uint cToBeSigned,
			IntPtr[] rgpbToBeSigned,
			uint[] rgcbToBeSigned,
			IntPtr pbSignedBlob,
			ref uint pcbSignedBlob			
			);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CryptEncryptMessage(
			ref EncryptMessagePara pEncryptPara,
			uint cRecipientCert,
			IntPtr[] rgpRecipientCert,
			IntPtr pbToBeEncrypted,
			uint cbToBeEncrypted,
			IntPtr pbEncryptedBlob,
			ref uint pcbEncryptedBlob);

		/// <summary>
		/// ppXchgCert may be zero when the caller does not need the certificate whose key decrypted
		/// the message.
		/// </summary>
		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CryptDecryptMessage(
			ref DecryptMessagePara pDecryptPara,
			IntPtr pbEncryptedBlob,
			uint cbEncryptedBlob,
			IntPtr pbDecrypted,
			ref uint pcbDecrypted,
			IntPtr ppXchgCert);

		/// <summary>
		/// A nonzero ppSignerCert on return is a certificate context that has to be released with
		/// CertFreeCertificateContext or handed to an owner.
		/// </summary>
		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CryptVerifyMessageSignature(
			ref VerifyMessagePara pVerifyPara,
			uint dwSignerIndex,
			IntPtr pbSignedBlob,
			uint cbSignedBlob,
			IntPtr pbDecoded,
			ref uint pcbDecoded,
			ref IntPtr ppSignerCert);

		/// <summary>
		/// The content arrays are raw IntPtr values, so the caller builds both arrays in unmanaged
		/// memory itself, as VerifyDetachedSignature does.
		/// </summary>
		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CryptVerifyDetachedMessageSignature(
			ref VerifyMessagePara pVerifyPara,
			uint dwSignerIndex,
			IntPtr pbDetachedSignBlob,
			uint cbDetachedSignBlob,
			uint cToBeSigned,
			IntPtr rgpbToBeSigned,
			IntPtr rgcbToBeSigned,
			ref IntPtr ppSignerCert);

		/// <summary>
		/// The explicit ANSI entry point takes char strings; null container and provider names
		/// select the defaults.
		/// </summary>
		[DllImport("advapi32.dll", SetLastError = true, CharSet=CharSet.Ansi)]
		public static extern bool CryptAcquireContextA(
			ref IntPtr phProv,
			string pszContainer,
			string pszProvider,
			uint dwProvType,
			uint dwFlags);

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		public static extern bool CryptReleaseContext(
			IntPtr hProv,
			uint dwFlags
			);

		/// <summary>
		/// lpszStructType is an IntPtr so it can carry either a predefined structure number or a
		/// pointer to an OID string.
		/// </summary>
		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CryptEncodeObject(
			uint dwCertEncodingType,
			IntPtr lpszStructType,
			IntPtr pvStructInfo,
			IntPtr pbEncoded,
			ref uint pcbEncoded
			);

		[DllImport("crypt32.dll", SetLastError = true, CharSet=CharSet.Auto)]
		public static extern bool CryptDecodeObject(
			uint dwCertEncodingType,
			IntPtr lpszStructType,
			IntPtr pbEncoded,
			uint cbEncoded,
			uint dwFlags,
			IntPtr pvStructInfo,
			ref uint pcbStructInfo
			);

		/// <summary>
		/// Managed mirror of the Win32 CRYPT_SIGN_MESSAGE_PARA; field order has to match the native
		/// layout, because the struct is passed by ref and CbSize tells the API how many bytes to
		/// read.
		/// </summary>
		public struct SignMessagePara
		{
			public uint CbSize; //	The size of the structure.
			public uint EncodingType; //	The encoding type used. 
			public IntPtr SigningCertificate; //	The certificate used to sign the message. 
			public AlgorithmIdentifier HashAlgorithm;
			public IntPtr HashAuxInfo;
			public uint CertCount;
			public IntPtr CertArray;
			public uint AuthAttrCount;
			public IntPtr AuthAttrs;
			public uint UnauthAttrCount;
			public IntPtr UnauthAttrs;
			public uint Flags;
			public IntPtr CrlCount;
			public uint CrlArray;
			public uint SignerFlags;
			public AlgorithmIdentifier ParamsAlgorithm;
			public IntPtr ExtraData;
		}

		/// <summary>
		/// With no StructLayout attribute, the string field marshals as an ANSI character pointer,
		/// the form CryptoAPI expects for object identifiers.
		/// </summary>
		public struct AlgorithmIdentifier
		{
			public string Oid; // The object identifier of the algorithm.
			public ByteBlob Parameters;
		}

		public struct ByteBlob
		{
			public int Length;
			public IntPtr Data;
		}

		/// <summary>
		/// Mirrors CRYPT_ENCRYPT_MESSAGE_PARA; recipients are passed to CryptEncryptMessage as a
		/// separate array, so RecipientCerts is left zero.
		/// </summary>
		public struct EncryptMessagePara
		{
			public uint CbSize; // The size of the structure.
			public uint EncodingType; // The encoding type used.
			public IntPtr CryptProvider;
			public AlgorithmIdentifier EncryptionAlgorithm;
			public IntPtr RecipientCerts;
			public uint Flags;
			public uint InnerContentType;
		}

		/// <summary>
		/// CertStores points at an unmanaged array of CertStoreCount store handles that the API
		/// searches for a decryption key.
		/// </summary>
		public struct DecryptMessagePara
		{
			public uint CbSize; // The size of the structure in bytes.
			public uint EncodingType; // The encoding/decoding type to use. 
			public uint CertStoreCount; // The number of certificate store handles.
			public IntPtr CertStores; // An array of store handles.
			public uint Flags;
		}

        /// <summary>
        /// Leaving the callback and its argument zero makes the API look up the signer's
        /// certificate among the certificates carried in the message.
        /// </summary>
        public struct VerifyMessagePara
		{
			public uint CbSize; // The size of the structure.
			public uint EncodingType; // The encoding type used. 
			public IntPtr CryptProvider;
			public IntPtr SignerCertificateCallback;
			public IntPtr SignerCertificateArg;
		}

        public struct NamedBlob
		{	
			public string Value;
			public bool IsCritical;
			public DataBlob Blob;
		}

		public struct AlgorithmPair
		{
			public AlgorithmIdentifier Algorithm;
			public TypedBlob Parameters;
		}

		public struct ProviderInfo
		{
			public uint Type;
			public IntPtr Handle;
			public uint Count;
			public IntPtr Pointer;
			public IntPtr Buffer;
		}

		/// <summary>
		/// Two 32-bit halves of a Win32 FILETIME, a 64-bit count of 100-nanosecond intervals.
		/// </summary>
		public struct FileTime
		{
			public uint Low;
			public uint High;
		}

		public struct TypedBlob
		{
			public int Kind;
			public IntPtr Data;
			public uint Size;
		}

		/// <summary>
		/// Fields follow the order of the X.509 certificate structure, so the layout can be read
		/// from decoded native memory.
		/// </summary>
		public struct CertificateInfo
		{
			public uint Version;
			public ByteBlob SerialNumber;
			public AlgorithmIdentifier SignatureAlgorithm;
			public ByteBlob Issuer;
			public FileTime NotBefore;
			public FileTime NotAfter;
			public ByteBlob Subject;
			public AlgorithmPair SubjectPublicKeyInfo;
			public TypedBlob IssuerUniqueId;
			public TypedBlob SubjectUniqueId;
			public uint ExtensionCount;
			public IntPtr Extensions;
		}

		public struct PolicyInfo
		{
			public IntPtr PolicyId;
			public IntPtr Qualifiers;
			public uint Flags;
			public uint Count;
			public uint Kind;
			public IntPtr Data;
			public uint Length;
		}

		public struct BufferDescriptor
		{
			public IntPtr Pointer;
			public uint Size;
			public IntPtr Context;
		}


		/// <summary>
		/// Verifies an S/MIME signature and returns the signer certificate; for a non-detached
		/// signature it also loads oMail from the signed inner content.
		/// </summary>
		protected internal static Certificate VerifySignature(Mail oMail) {
			// Lowercasing makes the match case-insensitive, and "multipart/signed" anywhere in the
			// header value selects the detached path.
			string strContentType = oMail.Headers.GetValueOfKey("Content-Type").ToLower();
			if (strContentType.IndexOf("multipart/signed") != -1)
			{
				return VerifyDetachedSignature(oMail);
			}
			else
			{
				Attachment[] atts = oMail.Attachments;
				// The signed blob is taken from the last attachment; with no attachments there is
				// nothing to verify.
				if (atts.Length == 0)
					throw new Exception("Invalid message signature");

				Attachment signAttachment = atts[atts.Length - 1];
				IntPtr pData=IntPtr.Zero;
				uint dwDataLen=0;
				IntPtr ptrHandle = IntPtr.Zero;
				IntPtr pDecoded = IntPtr.Zero;
				try
				{												
					// The API reads only raw pointers, so the attachment bytes are copied into
					// unmanaged memory for both calls.
					byte[] byData = signAttachment.Content;
					dwDataLen = (uint)byData.Length;
					pData = Marshal.AllocHGlobal(byData.Length);
					Marshal.Copy(byData, 0, pData, byData.Length);
					VerifyMessagePara para = new VerifyMessagePara();
					para.CbSize = (uint)Marshal.SizeOf( typeof(VerifyMessagePara) );
					para.EncodingType = Pkcs7AsnEncoding | X509AsnEncoding;
					para.CryptProvider = IntPtr.Zero;
					para.SignerCertificateCallback = IntPtr.Zero;
					para.SignerCertificateArg = IntPtr.Zero;

					uint decryptedLength = 0;
					bool bRet = false;
					// First pass: pDecoded is still zero, so the call writes the inner content
					// size into decryptedLength rather than the content.
					bRet = CryptVerifyMessageSignature(ref para, 0, pData, dwDataLen, pDecoded, ref decryptedLength, ref ptrHandle);

					// The signer context from the first pass is released at once; the second pass
					// returns a fresh one, and that is the one kept.
					if (ptrHandle != IntPtr.Zero)
					{
						CertFreeCertificateContext(ptrHandle);
						ptrHandle = IntPtr.Zero;
					}

					if (!bRet)
					{
						// The parameterless Win32Exception reads Marshal.GetLastWin32Error, which
						// holds the API's error because the import sets SetLastError = true.
						throw new System.ComponentModel.Win32Exception();
					}

                    // The second call writes the signed content into pDecoded.
                    pDecoded = Marshal.AllocHGlobal((int)decryptedLength);
                    bRet = CryptVerifyMessageSignature(ref para, 0, pData, dwDataLen, pDecoded, ref decryptedLength, ref ptrHandle);
                    
                    if (!bRet)
                    {
                        throw new System.ComponentModel.Win32Exception();
                    }                    
					
					// A managed copy of the inner content is scanned for headers; pDecoded itself
					// is copied again below into the final buffer.
					byte[] byDecoded = new byte[decryptedLength];
					Marshal.Copy(pDecoded, byDecoded, 0, byDecoded.Length );

					StringBuilder sbAdd = new StringBuilder();

					ByteCursor oBuffer = (ByteCursor)byDecoded;

					int nStart = 0;
					int nEnd = 0;

					string strAddHeader = "";
                    // When MailUtil.EnumHeader returns true for a name, nothing is added;
                    // otherwise the outer message's value is appended, so an outer Subject of "
                    // Hi\r\n" becomes the line "Subject:Hi\r\n", with no space after the colon.
                    string[] sAdd = new string[] { "Received", "Reply-To", "Message-ID", "From",
												   "To", "Cc", "Date", "Subject"};
                    int nAdd = sAdd.Length;

					HeaderCollection hcHeaders = oMail.Headers;
					for (int i = 0; i<nAdd; i++)
					{
						if (MailUtil.EnumHeader(oBuffer, sAdd[i], ref strAddHeader, ref nStart, ref nEnd))
							continue;

						// A value that trims to empty adds no line for that name.
						strAddHeader = hcHeaders.GetValueOfKey(sAdd[i]).Trim(" \r\n\t".ToCharArray());
						if (strAddHeader.Length > 0)
						{
							sbAdd.Append(sAdd[i]);
							sbAdd.Append(":");
							sbAdd.Append(strAddHeader);
							sbAdd.Append("\r\n");
						}
					}

					// The header bytes are written one byte per character, as the headers were
					// read, so the character count is their length in the buffer.
					byte[] buff = new byte[sbAdd.Length + decryptedLength];

					// Header lines go at the start of buff, ahead of the inner content.
					if (sbAdd.Length > 0)
					{
						byDecoded = ByteCursor.Latin1.GetBytes(sbAdd.ToString());
						Buffer.BlockCopy(byDecoded, 0, buff, 0, byDecoded.Length);
					}

					// Content starts at offset sbAdd.Length; for example, 20 header bytes and 500
					// content bytes give a 520-byte buffer with content starting at index 20.
					Marshal.Copy(pDecoded, buff, sbAdd.Length, (int)decryptedLength);

					// oMail itself is loaded from the combined bytes; the return value carries
					// only the signer certificate.
					oMail.Load(buff);

					Certificate oCert = new Certificate();
					// The signer context from the second pass is not freed here; it is handed to
					// the Certificate through m_hCertContext.
					oCert.m_hCertContext = ptrHandle;

					if (pData != IntPtr.Zero)
					{
						Marshal.FreeHGlobal(pData);
						pData = IntPtr.Zero;
					}

					if (pDecoded != IntPtr.Zero)
					{
						Marshal.FreeHGlobal(pDecoded);
						pDecoded = IntPtr.Zero;
					}

					return oCert;
				}
				catch (Exception ep)
				{
					if (pData != IntPtr.Zero)
					{
						Marshal.FreeHGlobal(pData);
						pData = IntPtr.Zero;
					}

					if (pDecoded != IntPtr.Zero)
					{
						Marshal.FreeHGlobal(pDecoded);
						pDecoded = IntPtr.Zero;
					}
					throw ep;
				}
			}
		}

		/// <summary>
		/// Verifies a multipart/signed message whose signature is the last attachment and whose
		/// signed data is a span of oMail.Content read as raw bytes, so the bytes hashed match the
		/// bytes sent.
		/// </summary>
		protected internal static Certificate VerifyDetachedSignature(Mail oMail)
		{
			Attachment[] atts = oMail.Attachments;
			if (atts.Length == 0)
				throw new Exception("Invalid message signature");

			Attachment signAttachment = atts[atts.Length - 1];			

			// FindAtt and nextPart locate where the signed span begins; if nextPart returns null,
			// the index from FindAtt is used.
			ByteCursor oBuffer = (ByteCursor)oMail.Content;

			oBuffer = ByteCursor.FindAtt(oBuffer, oMail.bodyStartIndex);

			int nContentStart = oBuffer.Index;
			ByteCursor tmpBuffer = oBuffer.nextPart();

			if (tmpBuffer != null)
				nContentStart = tmpBuffer.Index;

			// The span ends before the signature attachment's m_startIndex, less the CRLF that
			// precedes it. For example, nContentStart 120 and m_startIndex 620 give 500, trimmed
			// to 498; a span of 2 or less is kept untrimmed.
			int nLength = signAttachment.m_startIndex - nContentStart;
			if (nLength > 2)
				nLength -= 2; //get rid of <CRLF>

			// Each array gets two pointer-sized slots, but only the first is used because
			// cToBeSigned is 1; the length slot holds a 32-bit DWORD, hence WriteInt32.
			IntPtr rgpbToBeSigned = Marshal.AllocHGlobal(2 * IntPtr.Size);
			IntPtr rgcbToBeSigned = Marshal.AllocHGlobal(2 * IntPtr.Size);

			IntPtr pContent = Marshal.AllocHGlobal(nLength);
			Marshal.Copy(oMail.Content, nContentStart, pContent, nLength);

			Marshal.WriteIntPtr(rgpbToBeSigned, pContent);
			Marshal.WriteInt32(rgcbToBeSigned, nLength);

			byte[] byData = signAttachment.Content;
			uint dwDataLen = (uint)byData.Length;
			IntPtr pData = Marshal.AllocHGlobal(byData.Length);
			Marshal.Copy(byData, 0, pData, byData.Length);
			uint cToBeSigned = 1;
			VerifyMessagePara para = new VerifyMessagePara();
			para.CbSize = (uint)Marshal.SizeOf( typeof(VerifyMessagePara) );
			para.EncodingType = Pkcs7AsnEncoding | X509AsnEncoding;
			para.CryptProvider = IntPtr.Zero;
			para.SignerCertificateCallback = IntPtr.Zero;
			para.SignerCertificateArg = IntPtr.Zero;
			IntPtr ptrHandle = IntPtr.Zero;
			bool bRet = false;

			// A single call suffices because a detached verification produces no output content;
			// only ptrHandle receives the signer context.
			bRet = CryptVerifyDetachedMessageSignature(
				ref para,
				0,
				pData,
				dwDataLen,
				cToBeSigned,
				rgpbToBeSigned,
				rgcbToBeSigned,
				ref ptrHandle);

			// All unmanaged inputs are freed before the result is checked, so the failure path
			// leaves no buffers behind.
			Marshal.FreeHGlobal(pData);

			Marshal.FreeHGlobal(rgpbToBeSigned);
			Marshal.FreeHGlobal(rgcbToBeSigned);
			Marshal.FreeHGlobal(pContent);

			if (!bRet)
			{
				throw new System.ComponentModel.Win32Exception();
			}

			Certificate oCert = new Certificate();
			oCert.m_hCertContext = ptrHandle;

			return oCert;
		}

		/// <summary>
		/// Decrypts a PKCS#7 enveloped blob with keys found through the store hCertSet, or through
		/// the current user's My store when hCertSet is zero, and returns the plaintext with
		/// selected outer headers of oMail prefixed.
		/// </summary>
		protected internal static byte[] DecryptMessage(Mail oMail, IntPtr hCertSet, byte[] byEncryptedData) 
		{
			bool bRet = false;
			bool bOpened = false;
			if (hCertSet == IntPtr.Zero)
			{
				uint dwFlags = 0x10000; // current user
                dwFlags |= 0x4000; // open existing
                dwFlags |= 0x8000; // read only

				// Open the MY store, for the current user
				IntPtr wszStoreName = Marshal.StringToBSTR("My");
				IntPtr lpszStoreProvider = new IntPtr(10); // system store provider
				hCertSet = CertOpenStore(lpszStoreProvider, 0, IntPtr.Zero, dwFlags, wszStoreName);

				// The error is captured right after CertOpenStore, before FreeBSTR runs, so the
				// exception reports the open failure.
				int nCode = LastError();                
				
				Marshal.FreeBSTR(wszStoreName);

				if (hCertSet == IntPtr.Zero)
				{
					throw new System.ComponentModel.Win32Exception(nCode);
				}

				// Marks the store as opened here, so it is closed on both exit paths; a store
				// passed in by the caller is left open.
				bOpened = true;
			}

			DecryptMessagePara para = new DecryptMessagePara();			
			para.CbSize = (uint)Marshal.SizeOf( typeof( DecryptMessagePara ) );
			para.EncodingType = Pkcs7AsnEncoding | X509AsnEncoding;			
			// One store handle, written into an unmanaged pointer-sized array because the API
			// expects a native array.
			para.CertStoreCount = 1;
			para.CertStores = Marshal.AllocHGlobal(IntPtr.Size);
			Marshal.WriteIntPtr(para.CertStores, hCertSet);
		             
			IntPtr pData = Marshal.AllocHGlobal(byEncryptedData.Length + 1);
			Marshal.Copy(byEncryptedData, 0, pData, byEncryptedData.Length);
			IntPtr pDecrypted = IntPtr.Zero;
			
			try
			{                
				uint dwDecryptedLength = 0;
				// First pass with pDecrypted zero returns only the plaintext size in
				// dwDecryptedLength.
				bRet = CryptDecryptMessage(
					ref para,
					pData,
					(uint)byEncryptedData.Length,
					pDecrypted,
					ref dwDecryptedLength,
					IntPtr.Zero);
                
				if (!bRet)
				{
					throw new System.ComponentModel.Win32Exception();
				}
			
				pDecrypted = Marshal.AllocHGlobal((int) dwDecryptedLength);

				bRet = CryptDecryptMessage(
					ref para,
					pData,
					(uint)byEncryptedData.Length,
					pDecrypted,
					ref dwDecryptedLength,
					IntPtr.Zero);

				if (!bRet)
				{
					throw new System.ComponentModel.Win32Exception();
				}

				// The ciphertext buffer is no longer needed; zeroing the pointer keeps the catch
				// block from freeing it again.
				if (pData != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(pData);
					pData = IntPtr.Zero;
				}

				// At most the first 256 plaintext bytes are scanned for inner headers: a
				// 10,000-byte plaintext is searched in its first 256 bytes and a 100-byte one in
				// all 100. A header lying past that point counts as absent, so its outer value is
				// added.
				uint nReadLen = dwDecryptedLength;
				if (nReadLen > 256)
					nReadLen = 256;

				byte[] byHeaderData = new Byte[nReadLen];
				Marshal.Copy(pDecrypted, byHeaderData, 0, byHeaderData.Length);

				StringBuilder sbAdd = new StringBuilder();

				ByteCursor oBuffer = (ByteCursor)byHeaderData;

				int nStart = 0;
				int nEnd = 0;

				string strAddHeader = "";
                string[] sAdd = new string[] { "Received", "Reply-To", "Message-ID", "From",
												   "To", "Cc", "Date", "Subject"};
                int nAdd = sAdd.Length;

				HeaderCollection hcHeaders = oMail.Headers;
				// Same header merge as in VerifySignature: names found by EnumHeader are skipped,
				// and the others take the trimmed outer value.
				for (int i = 0; i < nAdd; i++)
				{
					if (MailUtil.EnumHeader(oBuffer, sAdd[i], ref strAddHeader, ref nStart, ref nEnd))
						continue;

					strAddHeader = hcHeaders.GetValueOfKey(sAdd[i]).Trim(" \r\n\t".ToCharArray());
					if (strAddHeader.Length > 0)
					{
						sbAdd.Append(sAdd[i]);
						sbAdd.Append(":");
						sbAdd.Append(strAddHeader);
						sbAdd.Append("\r\n");
					}
				}

				// As in VerifySignature, the header bytes are written one byte per character.
				byte[] buff = new byte[sbAdd.Length + dwDecryptedLength];

				if (sbAdd.Length > 0)
				{
					byHeaderData = ByteCursor.Latin1.GetBytes(sbAdd.ToString());
					Buffer.BlockCopy(byHeaderData, 0, buff, 0, byHeaderData.Length);
				}

				// The plaintext is copied after the header lines, starting at offset sbAdd.Length.
				Marshal.Copy(pDecrypted, buff, sbAdd.Length, (int)dwDecryptedLength);

				if (pDecrypted != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(pDecrypted);
					pDecrypted = IntPtr.Zero;
				}

				if (para.CertStores != IntPtr.Zero)
				{                    
					Marshal.FreeHGlobal(para.CertStores);
					para.CertStores = IntPtr.Zero;	
				}                

				// Only a store opened by this method is closed.
				if (bOpened && hCertSet != IntPtr.Zero)
				{
					CertCloseStore(hCertSet, 0);
					hCertSet = IntPtr.Zero;
				}

				return buff;
			}
			catch (Exception ep)
			{
				// Failure cleanup mirrors the success path: frees the buffers and the store array,
				// closes a store opened here, then rethrows.
				if (pData != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(pData);
					pData = IntPtr.Zero;
				}

				if (pDecrypted != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(pDecrypted);
					pDecrypted = IntPtr.Zero;
				}

				if (para.CertStores != IntPtr.Zero)
				{                    
					Marshal.FreeHGlobal(para.CertStores);
					para.CertStores = IntPtr.Zero;
				}

				if (bOpened && hCertSet != IntPtr.Zero)
				{
					CertCloseStore(hCertSet, 0);
					hCertSet = IntPtr.Zero;
				}
                throw ep;
			}
		}
		
		/// <summary>
		/// Encrypts content for every recipient certificate context in pphRecipientCert using the
		/// given algorithm OID and returns the encoded PKCS#7 enveloped message.
		/// </summary>
		protected internal static byte[] EncryptMessage(IntPtr[] pphRecipientCert, byte[] byContent, string strOID) 
		{
			uint provType = 1;
			uint flags = 8;
			
			IntPtr provHandle =  new IntPtr(0);

			// The first attempt passes no flags; null container and provider names ask for the
			// defaults.
			bool bRes = CryptAcquireContextA(
				ref provHandle,
				null,
				null,
				provType,
				0);

			// If the first attempt fails, it is retried once with flags, and a second failure is
			// thrown as a Win32Exception.
			if (!bRes)
			{
				bRes = CryptAcquireContextA(
					ref provHandle,
					null,
					null,
					provType,
					flags);

				if (!bRes)
					throw new System.ComponentModel.Win32Exception();
			}            
		
			EncryptMessagePara encryptPara = new EncryptMessagePara();
			encryptPara.CbSize = (uint)Marshal.SizeOf( typeof(EncryptMessagePara) );
			encryptPara.EncodingType = Pkcs7AsnEncoding | X509AsnEncoding;
			// The acquired provider performs the encryption and is released after the second call,
			// whether or not that call succeeds.
			encryptPara.CryptProvider = provHandle;
			encryptPara.EncryptionAlgorithm.Oid = strOID;
			// No algorithm parameters are passed; the OID alone names the cipher.
			encryptPara.EncryptionAlgorithm.Parameters.Length = 0;
			encryptPara.EncryptionAlgorithm.Parameters.Data = IntPtr.Zero;
			encryptPara.RecipientCerts = IntPtr.Zero;
			encryptPara.Flags = 0;
			encryptPara.InnerContentType = 0;

			IntPtr pbContent = Marshal.AllocHGlobal(byContent.Length);
			Marshal.Copy(byContent, 0, pbContent, byContent.Length);

			uint cbContent = (uint) byContent.Length;
			uint cbEncrypted = 0;
		
			// Size query: with a zero output pointer, cbEncrypted receives the size needed for the
			// encoded message.
			bRes = CryptEncryptMessage(
				ref encryptPara,
				(uint)pphRecipientCert.Length,
				pphRecipientCert,
				pbContent,
				cbContent,
				IntPtr.Zero,
				ref cbEncrypted);

			if (!bRes)
			{
                // The error is read before CryptReleaseContext runs, because that import also sets
                // SetLastError and would replace the saved code.
                int nError = LastError();
				Marshal.FreeHGlobal(pbContent);
				CryptReleaseContext(provHandle, 0);

				throw new System.ComponentModel.Win32Exception(nError);
			}

			IntPtr pbEncrypted = Marshal.AllocHGlobal((int)cbEncrypted);
		
			bRes = CryptEncryptMessage(
				ref encryptPara,
				(uint)pphRecipientCert.Length,
				pphRecipientCert,
				pbContent,
				cbContent,
				pbEncrypted,
				ref cbEncrypted);

			// The error is captured before cleanup for the same reason; it is used only if the
			// call failed.
			int nEncryptError = LastError();
			Marshal.FreeHGlobal(pbContent);

			CryptReleaseContext(provHandle, 0);

			if (!bRes)
			{
				Marshal.FreeHGlobal(pbEncrypted);

				throw new System.ComponentModel.Win32Exception(nEncryptError);
			}

			// The second call sets cbEncrypted to the size actually written, so the copy uses that
			// value rather than the first estimate.
			byte[] encryptedOutput = new byte[cbEncrypted];
			Marshal.Copy(pbEncrypted, encryptedOutput, 0, (int)cbEncrypted );

			Marshal.FreeHGlobal(pbEncrypted);

			return encryptedOutput;
		}

		/// <summary>
		/// Produces a detached PKCS#7 signature over byContent, using the certificate context
		/// hCertSigner and the hash OID strOID, with the signer's certificate included in the
		/// result.
		/// </summary>
		public static byte[] SignMessage(IntPtr hCertSigner, byte[] byContent, string strOID) 
		{	
			// A zero context is rejected before any unmanaged memory is allocated.
			if (hCertSigner == IntPtr.Zero)
			{
				throw new System.NullReferenceException("Invalid certificate context!");
			}

			SignMessagePara signPara = new SignMessagePara();

			signPara.CbSize = (uint)Marshal.SizeOf( typeof(SignMessagePara) );
			signPara.EncodingType = Pkcs7AsnEncoding | X509AsnEncoding;
			signPara.SigningCertificate = hCertSigner;
			signPara.HashAlgorithm.Oid = strOID;
			signPara.HashAlgorithm.Parameters.Length = 0;
			signPara.HashAlgorithm.Parameters.Data = IntPtr.Zero;
			// The certificate array holds only the signer's own context, so its certificate is
			// carried inside the signature for verifiers.
			signPara.CertCount = 1;
			IntPtr pCertArray = Marshal.AllocHGlobal( Marshal.SizeOf(typeof(IntPtr)) );
			Marshal.WriteIntPtr(pCertArray, hCertSigner);
			signPara.CertArray = pCertArray;
			signPara.UnauthAttrCount = 0;
			signPara.SignerFlags = 0;
			signPara.AuthAttrCount = 0;
			signPara.Flags = 0;
			signPara.CrlArray = 0;
			
			signPara.HashAuxInfo = IntPtr.Zero;
			signPara.UnauthAttrs = IntPtr.Zero;

			IntPtr pbContent = Marshal.AllocHGlobal(byContent.Length);
			Marshal.Copy(byContent, 0, pbContent, byContent.Length);

			// Managed arrays of one pointer and one length; P/Invoke marshals them as native
			// arrays, and the pointer refers to the unmanaged copy in pbContent.
			IntPtr[] ppbToBeSigned = new IntPtr[1];
			ppbToBeSigned[0] = pbContent;

			uint[] pcbToBeSigned = new uint[1];
			pcbToBeSigned[0] = (uint)byContent.Length;

			uint cbSignedBlob = 0;

			bool bRet = true;

			// fDetachedSignature is true, so the blob holds the signature without the content;
			// this first call only sets cbSignedBlob to the needed size.
			bRet = CryptSignMessage(
				ref signPara,
				true,
				1,
				ppbToBeSigned,
				pcbToBeSigned,
				IntPtr.Zero,
				ref cbSignedBlob );
			
			if (!bRet)
			{
				// The error code is read before the buffers are freed and then passed explicitly
				// to the exception.
				int nError = LastError();
					
				Marshal.FreeHGlobal(pbContent);
				Marshal.FreeHGlobal(pCertArray);
				throw new System.ComponentModel.Win32Exception(nError);
			}

			IntPtr pbSignedBlob = Marshal.AllocHGlobal((int)cbSignedBlob);

			bRet = CryptSignMessage(
				ref signPara,
				true,
				1,
				ppbToBeSigned,
				pcbToBeSigned,
				pbSignedBlob,
				ref cbSignedBlob);
			
			// The content and certificate array are freed whatever the second call returned.
			Marshal.FreeHGlobal(pbContent);
			Marshal.FreeHGlobal(pCertArray);

			if (!bRet)
			{
				int nError = LastError();
				Marshal.FreeHGlobal(pbSignedBlob);
				throw new System.ComponentModel.Win32Exception(nError);
			}

			// cbSignedBlob now holds the size actually written by the second call, and exactly
			// that many bytes are copied out.
			byte[] output = new byte[cbSignedBlob];
			Marshal.Copy(pbSignedBlob, output, 0, (int) cbSignedBlob);
			Marshal.FreeHGlobal(pbSignedBlob);
			return output;		
		}

        /// <summary>
        /// Returns the error code saved by the most recent P/Invoke call on this thread that was
        /// declared with SetLastError = true, so callers read it before making another such call.
        /// </summary>
        public static int LastError()
        {
            return Marshal.GetLastWin32Error();
        }
	}
}
