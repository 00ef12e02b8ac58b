/*
 * Holds contact details for a person: first, middle and last name, a type, business, home and cell
 * phones, fax and email. These sit on top of the name, library id and URN inherited from Entity.
 * Each field has a plain getter and setter with no validation.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class Contact : Entity, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		private static com.selrorex.common.logging.Logger logger;
		public String mFirstName;
		public String mMiddleName;
		public String mLastName;
		public String mType;
		public String mBusinessPhone;
		public String mHomePhone;
		public String mCellPhone;
		public String mFax;
		public String mEmail;

		public virtual System.String getBusinessPhone()
		{
			return mBusinessPhone;
		}

		public virtual System.String getCellPhone()
		{
			return mCellPhone;
		}

		public virtual System.String getEmail()
		{
			return mEmail;
		}

		public virtual System.String getFax()
		{
			return mFax;
		}

		public virtual System.String getFirstName()
		{
			return mFirstName;
		}

		public virtual System.String getHomePhone()
		{
			return mHomePhone;
		}

		public virtual System.String getLastName()
		{
			return mLastName;
		}

		public virtual System.String getMiddleName()
		{
			return mMiddleName;
		}

		public virtual System.String getType()
		{
			return mType;
		}

		/// <summary>
		/// No format check is made; the value is stored exactly as passed, as in every setter of
		/// this class.
		/// </summary>
		public virtual void  setBusinessPhone(System.String phoneNumber)
		{
			mBusinessPhone = phoneNumber;
		}

		public virtual void  setCellPhone(System.String phoneNumber)
		{
			mCellPhone = phoneNumber;
		}

		public virtual void  setEmail(System.String emailAddress)
		{
			mEmail = emailAddress;
		}

		public virtual void  setFax(System.String phoneNumber)
		{
			mFax = phoneNumber;
		}

		public virtual void  setFirstName(System.String fname)
		{
			mFirstName = fname;
		}

		public virtual void  setHomePhone(System.String phoneNumber)
		{
			mHomePhone = phoneNumber;
		}

		public virtual void  setLastName(System.String lname)
		{
			mLastName = lname;
		}

		public virtual void  setMiddleName(System.String mname)
		{
			mMiddleName = mname;
		}

		public virtual void  setType(System.String type)
		{
			mType = type;
		}

		/// <summary>
		/// Runs initFields so every contact field starts as an empty string. The inherited Entity
		/// fields are not touched and stay null.
		/// </summary>
		public Contact()
		{
			Contact self = this;
			self.initFields();
		}

		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			// Because of these empty strings, a new Contact's getters return "" rather than null,
			// though the setters still accept and store null.
			mFirstName = "";
			mMiddleName = "";
			mLastName = "";
			mType = "";
			mBusinessPhone = "";
			mHomePhone = "";
			mCellPhone = "";
			mFax = "";
			mEmail = "";
		}
	}
}
