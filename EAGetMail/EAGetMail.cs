/*
 * Defines exceptions for cancelled operations, proxy failures and mail server errors, each
 * reporting its text through an overridden Message whose code and text can be changed after
 * construction.
 */
using System;

namespace EAGetMail {
	//Exceptions

	public class ClientTerminatedException : Exception {
		/// <summary>
		/// The base constructor gets no message, so the fixed text comes only from the Message
		/// override below.
		/// </summary>
		public ClientTerminatedException() {		
		}
		public override string Message {
			get {
				return "Operation was cancelled!";
			}
		}
	}

	public class ProxyServerException : Exception {

		protected int m_errorCode;
		protected string m_errorMessage = "";

		public ProxyServerException(int errorCode, string errorMessage) {
			m_errorCode = errorCode;
			m_errorMessage = errorMessage;
		}

		public int ErrorCode {
			get {
				return m_errorCode;
			}
			set {
				m_errorCode = value;
			}
		}

		/// <summary>
		/// Reads the same field as ErrorMessage, so a later ErrorMessage assignment also changes
		/// what Message reports.
		/// </summary>
		public override string Message {
			get {
				return m_errorMessage;
			}
		}

		public string ErrorMessage {
			get {
				return m_errorMessage;
			}
			set {
				m_errorMessage = value;
			}
		}
	}

	public class MailServerException : Exception {

		protected MailServer m_server;
		protected string m_errorCode = "";
		protected string m_errorMessage = "";
		protected string m_previousCommand = "";
		protected string m_conversation = "";

		/// <summary>
		/// Only code and text are set here; PreviousCommand and Conversation stay empty strings and
		/// Server stays null until assigned.
		/// </summary>
		public MailServerException(string errorCode, string errorMessage) {
			m_errorCode = errorCode;
			m_errorMessage = errorMessage;
		}

		public string ErrorCode {
			get {
				return m_errorCode;
			}
			set {
				m_errorCode = value;
			}
		}

		public override string Message {
			get {
				return m_errorMessage;
			}
		}

		public string ErrorMessage {
			get {
				return m_errorMessage;
			}
			set {
				m_errorMessage = value;
			}
		}

		public string PreviousCommand {
			get {
				return m_previousCommand;
			}
			set {
				m_previousCommand = value;
			}
		}

		public MailServer Server {
			get {
				return m_server;
			}
			set {
				m_server = value;
			}
		}

		public string Conversation {
			get {
				return m_conversation;
			}
			set {
				m_conversation = value;
			}
		}

	}
}
