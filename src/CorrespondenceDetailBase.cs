using System;
using System.Data;
using System.Data.SqlClient;

using System.Xml.Serialization;
using System.Runtime.Serialization;

using Welririx.Core.Attributes;
using Welririx.Core;

using Welririx.Core.Business;
using Welririx.Core.Data;

using Welririx.Core.Correspondence;
using Welririx.Core.BatchManager;

namespace Welririx.Core.Correspondence
{
	[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public abstract class CorrespondenceDetailBase : Welririx.Core.Business.Component, Welririx.Core.Correspondence.ICorrespondenceDetailBase
    {
        protected new static Welririx.Core.Data.SchemaTable m_SchemaTable = null;
        private static object m_SchemaTableSync = new object();
        private CorrespondenceDetailBaseData _correspondenceDetailBaseData = new CorrespondenceDetailBaseData();
        
        #region Properties
        public virtual System.String Body
        {
			get
			{
				if (CanAutoLoad("BODY"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.BODY;
			}
			set
			{  
				if (CanAutoLoad("BODY"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.BODY != value)
                {
                    _correspondenceDetailBaseData.SetDirty("BODY");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("BODY");
                    _correspondenceDetailBaseData.BODY = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("BODY");
                    _correspondenceDetailBaseData.BODY = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("BODY", _correspondenceDetailBaseData.BODY);
				}
			}
        }

        public virtual System.Int32 Contact
        {
			get
			{
				if (CanAutoLoad("CONTACT"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.CONTACT;
			}
			set
			{  
				if (CanAutoLoad("CONTACT"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.CONTACT != value)
                {
                    _correspondenceDetailBaseData.SetDirty("CONTACT");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("CONTACT");
                    _correspondenceDetailBaseData.CONTACT = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CONTACT");
                    _correspondenceDetailBaseData.CONTACT = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("CONTACT", _correspondenceDetailBaseData.CONTACT);
				}
			}
        }

        public virtual System.String ContactEMail
        {
			get
			{
				if (CanAutoLoad("CONTACTEMAIL"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.CONTACTEMAIL;
			}
			set
			{  
				if (CanAutoLoad("CONTACTEMAIL"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.CONTACTEMAIL != value)
                {
                    _correspondenceDetailBaseData.SetDirty("CONTACTEMAIL");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("CONTACTEMAIL");
                    _correspondenceDetailBaseData.CONTACTEMAIL = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CONTACTEMAIL");
                    _correspondenceDetailBaseData.CONTACTEMAIL = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("CONTACTEMAIL", _correspondenceDetailBaseData.CONTACTEMAIL);
				}
			}
        }

        public virtual ICorrespondence Correspondence
        {
			get
			{
				if (CanAutoLoad("CORRKEY"))
        		{
        		    LoadByKey();
        		}
							
				Welririx.Core.Result lResult = null;
		        Welririx.Core.Business.IComponent oComponent = null;

                // Check to see if the key is null and set it to the NULL row (key = 1)
                // if the relationship is required.
                if (_correspondenceDetailBaseData.CORRKEY == Welririx.Core.Business.NullDefault.IntDefault)
                {
                    _correspondenceDetailBaseData.CORRKEY = 1;
                    _correspondenceDetailBaseData.SetNotNull("CORRKEY");
                }

		        lResult = GetChild("Welririx.Core.Correspondence.Correspondence", "Correspondence", ref oComponent, true);
		        if (lResult[0].Code == NOTREGISTEREDINMETASTORE)
		        {
		            ((Welririx.Core.Correspondence.Correspondence)oComponent).CorrespondenceKey = _correspondenceDetailBaseData.CORRKEY;
		        }
		        else if (oComponent != null)
		        {
		            _correspondenceDetailBaseData.CORRKEY = ((Welririx.Core.Correspondence.Correspondence)oComponent).CorrespondenceKey;
		            InternalOnPropertyChanged("CORRKEY", _correspondenceDetailBaseData.CORRKEY);
		        }

				return (ICorrespondence) oComponent;
			}
			set
			{  
				if (CanAutoLoad("CORRKEY"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if ((value == null && _correspondenceDetailBaseData.CORRKEY != Welririx.Core.Business.NullDefault.IntDefault) ||
                    (value != null && _correspondenceDetailBaseData.CORRKEY != value.CorrespondenceKey))
                {
                    _correspondenceDetailBaseData.SetDirty("CORRKEY");

                    propertyValueChanged = true;
                }

                //If we are setting the component to null, or the PK is 0, then remove parent from our collection.
                // If the relationship is required, set to the NULL row (key = 1)
		        if (value == null || value.CorrespondenceKey == 0)
		        {
		            RemoveChild("Welririx.Core.Correspondence.Correspondence", "Correspondence");
		            _correspondenceDetailBaseData.CORRKEY = 1;
		        }
		        else
		        {
		            SetChild("Welririx.Core.Correspondence.Correspondence", "Correspondence", value);
		            _correspondenceDetailBaseData.CORRKEY = value.CorrespondenceKey;
		        }

                _correspondenceDetailBaseData.SetNotNull("CORRKEY");
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("CORRKEY", _correspondenceDetailBaseData.CORRKEY);
				}
			}
        }

        public virtual Welririx.Core.Correspondence.CorrespondenceDelivery CorrespondenceDelivery
        {
			get
			{
				if (CanAutoLoad("CORRDELIVERY"))
        		{
        		    LoadByKey();
        		}
        								
				return (Welririx.Core.Correspondence.CorrespondenceDelivery) _correspondenceDetailBaseData.CORRDELIVERY;
				
			}
			set
			{
			    bool propertyValueChanged = false;
								
				if (CanAutoLoad("CORRDELIVERY"))
				{
					LoadByKey();
				}
					

                if (_correspondenceDetailBaseData.CORRDELIVERY != ((int) value))
                {
                    _correspondenceDetailBaseData.SetDirty("CORRDELIVERY");

                    propertyValueChanged = true;
                }

                if (value == default(Welririx.Core.Correspondence.CorrespondenceDelivery))
                {
                    _correspondenceDetailBaseData.SetNull("CORRDELIVERY");
                    _correspondenceDetailBaseData.CORRDELIVERY = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CORRDELIVERY");
                    _correspondenceDetailBaseData.CORRDELIVERY = (int) value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("CORRDELIVERY", _correspondenceDetailBaseData.CORRDELIVERY);
				}
			}
        }

        public virtual System.String CorrespondenceDetailFilePath
        {
			get
			{
				if (CanAutoLoad("CORRDETAILFILEPATH"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.CORRDETAILFILEPATH;
			}
			set
			{  
				if (CanAutoLoad("CORRDETAILFILEPATH"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.CORRDETAILFILEPATH != value)
                {
                    _correspondenceDetailBaseData.SetDirty("CORRDETAILFILEPATH");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("CORRDETAILFILEPATH");
                    _correspondenceDetailBaseData.CORRDETAILFILEPATH = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CORRDETAILFILEPATH");
                    _correspondenceDetailBaseData.CORRDETAILFILEPATH = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("CORRDETAILFILEPATH", _correspondenceDetailBaseData.CORRDETAILFILEPATH);
				}
			}
        }

        public virtual System.Int32 CorrespondenceDetailKey
        {
			get
			{
				return _correspondenceDetailBaseData.CORRDETAILKEY;
			}
			set
			{  							
				bool	objectKeysChanged = false;
				bool	propertyValueChanged = false;

                if (_correspondenceDetailBaseData.CORRDETAILKEY != value)
                {
                    _correspondenceDetailBaseData.SetDirty("CORRDETAILKEY");

                    propertyValueChanged = true;

		            IsValid = false; IsLoaded = false;
   				    objectKeysChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("CORRDETAILKEY");
                    _correspondenceDetailBaseData.CORRDETAILKEY = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CORRDETAILKEY");
                    _correspondenceDetailBaseData.CORRDETAILKEY = value;
                }

				if (objectKeysChanged)
				{
				    NotifyParent();
				}
				
				if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("CORRDETAILKEY", _correspondenceDetailBaseData.CORRDETAILKEY);
				}
			}
        }
            
        public virtual System.String CorrespondenceDetailText
        {
			get
			{
				if (CanAutoLoad("CORRDETAILTEXT"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.CORRDETAILTEXT;
			}
			set
			{  
				if (CanAutoLoad("CORRDETAILTEXT"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.CORRDETAILTEXT != value)
                {
                    _correspondenceDetailBaseData.SetDirty("CORRDETAILTEXT");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("CORRDETAILTEXT");
                    _correspondenceDetailBaseData.CORRDETAILTEXT = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CORRDETAILTEXT");
                    _correspondenceDetailBaseData.CORRDETAILTEXT = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("CORRDETAILTEXT", _correspondenceDetailBaseData.CORRDETAILTEXT);
				}
			}
        }

        public virtual System.String CorrespondenceDetailXml
        {
			get
			{
				if (CanAutoLoad("CORRDETAILXML"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.CORRDETAILXML;
			}
			set
			{  
				if (CanAutoLoad("CORRDETAILXML"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.CORRDETAILXML != value)
                {
                    _correspondenceDetailBaseData.SetDirty("CORRDETAILXML");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("CORRDETAILXML");
                    _correspondenceDetailBaseData.CORRDETAILXML = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("CORRDETAILXML");
                    _correspondenceDetailBaseData.CORRDETAILXML = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("CORRDETAILXML", _correspondenceDetailBaseData.CORRDETAILXML);
				}
			}
        }

        public virtual ICorrespondenceImageCollection CorrespondenceImages
        {
			get
			{
				Welririx.Core.Business.IComponent oComponent;
				Welririx.Core.Result oResult = GetChild("Welririx.Core.Correspondence.CorrespondenceImageCollection", "CorrespondenceImages", out oComponent);
				if(oResult[0].Code == NOTREGISTEREDINMETASTORE)
				{
					((ICorrespondenceImageCollectionBase)oComponent).CorrespondenceDetail = this._correspondenceDetailBaseData.CORRDETAILKEY;
				}
				return (ICorrespondenceImageCollection)oComponent;
			}
			
        }

        public virtual System.Int32 EntityKey
        {
			get
			{
				if (CanAutoLoad("ENTITYKEY"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.ENTITYKEY;
			}
			set
			{  
				if (CanAutoLoad("ENTITYKEY"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.ENTITYKEY != value)
                {
                    _correspondenceDetailBaseData.SetDirty("ENTITYKEY");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("ENTITYKEY");
                    _correspondenceDetailBaseData.ENTITYKEY = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("ENTITYKEY");
                    _correspondenceDetailBaseData.ENTITYKEY = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("ENTITYKEY", _correspondenceDetailBaseData.ENTITYKEY);
				}
			}
        }

        public virtual System.String SendOverride
        {
			get
			{
				if (CanAutoLoad("SENDOVERRIDE"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.SENDOVERRIDE;
			}
			set
			{  
				if (CanAutoLoad("SENDOVERRIDE"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.SENDOVERRIDE != value)
                {
                    _correspondenceDetailBaseData.SetDirty("SENDOVERRIDE");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("SENDOVERRIDE");
                    _correspondenceDetailBaseData.SENDOVERRIDE = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("SENDOVERRIDE");
                    _correspondenceDetailBaseData.SENDOVERRIDE = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("SENDOVERRIDE", _correspondenceDetailBaseData.SENDOVERRIDE);
				}
			}
        }

        public virtual System.Int32 SortSequence
        {
			get
			{
				if (CanAutoLoad("SORTSEQUENCE"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.SORTSEQUENCE;
			}
			set
			{  
				if (CanAutoLoad("SORTSEQUENCE"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.SORTSEQUENCE != value)
                {
                    _correspondenceDetailBaseData.SetDirty("SORTSEQUENCE");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("SORTSEQUENCE");
                    _correspondenceDetailBaseData.SORTSEQUENCE = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("SORTSEQUENCE");
                    _correspondenceDetailBaseData.SORTSEQUENCE = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("SORTSEQUENCE", _correspondenceDetailBaseData.SORTSEQUENCE);
				}
			}
        }

        public virtual System.String Subject
        {
			get
			{
				if (CanAutoLoad("SUBJECT"))
        		{
        		    LoadByKey();
        		}
        								
				return _correspondenceDetailBaseData.SUBJECT;
			}
			set
			{  
				if (CanAutoLoad("SUBJECT"))
				{
					LoadByKey();
				}
								
				bool propertyValueChanged = false;

                if (_correspondenceDetailBaseData.SUBJECT != value)
                {
                    _correspondenceDetailBaseData.SetDirty("SUBJECT");

                    propertyValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _correspondenceDetailBaseData.SetNull("SUBJECT");
                    _correspondenceDetailBaseData.SUBJECT = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else
                {
                    _correspondenceDetailBaseData.SetNotNull("SUBJECT");
                    _correspondenceDetailBaseData.SUBJECT = value;
                }
			    if (propertyValueChanged)
				{
				    InternalOnPropertyChanged("SUBJECT", _correspondenceDetailBaseData.SUBJECT);
				}
			}
        }

        public override string SystemLicense
        {
           get { return ""; }
        }
        #endregion

        #region IComponentContainer Switch
		#region GetDataValue

        public override object GetDataValue(string name)
        {
            object returnValue = null;

			switch (name.ToUpper())
			{
				case "ADDBY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.ADDBY;
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.ADDDTTM;
					break;
				case "BODY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.BODY;
					break;
				case "CONTACT":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.CONTACT;
					break;
				case "CONTACTEMAIL":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.CONTACTEMAIL;
					break;
				case "CORRDELIVERY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.CORRDELIVERY;
					break;
				case "CORRDETAILFILEPATH":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.CORRDETAILFILEPATH;
					break;
				case "CORRDETAILKEY":
					returnValue = _correspondenceDetailBaseData.CORRDETAILKEY;
					break;
				case "CORRDETAILTEXT":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.CORRDETAILTEXT;
					break;
				case "CORRDETAILXML":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.CORRDETAILXML;
					break;
				case "CORRKEY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.CORRKEY;
					break;
				case "ENTITYKEY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.ENTITYKEY;
					break;
				case "MODBY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.MODBY;
					break;
				case "MODDTTM":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.MODDTTM;
					break;
				case "SENDOVERRIDE":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.SENDOVERRIDE;
					break;
				case "SORTSEQUENCE":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.SORTSEQUENCE;
					break;
				case "SUBJECT":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
					returnValue = _correspondenceDetailBaseData.SUBJECT;
					break;
				default:
					returnValue = base.GetDataValue(name);
					break;
			}
			return returnValue;
        }
        #endregion

		#region SetDataValue
        public override Result SetDataValue(string name, object value)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;

			switch (name.ToUpper())
			{
				case "ADDBY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.ADDBY)
                        {
                            _correspondenceDetailBaseData.SetDirty("ADDBY");

                            _correspondenceDetailBaseData.ADDBY = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("ADDBY");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("ADDBY");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("ADDBY", _correspondenceDetailBaseData.ADDBY);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.DateTime)
					{							  				
						bool propertyValueChanged = false;

                        if ((DateTime) value != _correspondenceDetailBaseData.ADDDTTM)
                        {
                            _correspondenceDetailBaseData.SetDirty("ADDDTTM");

                            _correspondenceDetailBaseData.ADDDTTM = (System.DateTime) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("ADDDTTM");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("ADDDTTM");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("ADDDTTM", _correspondenceDetailBaseData.ADDDTTM);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.DateTime", System.Convert.ToString(value) }));
					}	
					break;
				case "BODY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.BODY)
                        {
                            _correspondenceDetailBaseData.SetDirty("BODY");

                            _correspondenceDetailBaseData.BODY = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("BODY");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("BODY");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("BODY", _correspondenceDetailBaseData.BODY);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				case "CONTACT":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.Int32)
					{							  				
						bool propertyValueChanged = false;

                        if ((Int32) value != _correspondenceDetailBaseData.CONTACT)
                        {
                            _correspondenceDetailBaseData.SetDirty("CONTACT");

                            _correspondenceDetailBaseData.CONTACT = (System.Int32) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("CONTACT");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("CONTACT");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("CONTACT", _correspondenceDetailBaseData.CONTACT);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.Int32", System.Convert.ToString(value) }));
					}	
					break;
				case "CONTACTEMAIL":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.CONTACTEMAIL)
                        {
                            _correspondenceDetailBaseData.SetDirty("CONTACTEMAIL");

                            _correspondenceDetailBaseData.CONTACTEMAIL = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("CONTACTEMAIL");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("CONTACTEMAIL");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("CONTACTEMAIL", _correspondenceDetailBaseData.CONTACTEMAIL);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				case "CORRDELIVERY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is Welririx.Core.Correspondence.CorrespondenceDelivery)
					{
						SetProperty("CorrespondenceDelivery",value);
					}
					else	if (value is System.Int32)
					{							  				
						bool propertyValueChanged = false;

                        if ((Int32) value != _correspondenceDetailBaseData.CORRDELIVERY)
                        {
                            _correspondenceDetailBaseData.SetDirty("CORRDELIVERY");

                            _correspondenceDetailBaseData.CORRDELIVERY = (System.Int32) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("CORRDELIVERY");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("CORRDELIVERY");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("CORRDELIVERY", _correspondenceDetailBaseData.CORRDELIVERY);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.Int32", System.Convert.ToString(value) }));
					}	
					break;
				case "CORRDETAILFILEPATH":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.CORRDETAILFILEPATH)
                        {
                            _correspondenceDetailBaseData.SetDirty("CORRDETAILFILEPATH");

                            _correspondenceDetailBaseData.CORRDETAILFILEPATH = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("CORRDETAILFILEPATH");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("CORRDETAILFILEPATH");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("CORRDETAILFILEPATH", _correspondenceDetailBaseData.CORRDETAILFILEPATH);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				case "CORRDETAILKEY":
        			if (value is System.Int32)
					{							  				
						bool objectKeysChanged = false;

						bool propertyValueChanged = false;

                        if ((Int32) value != _correspondenceDetailBaseData.CORRDETAILKEY)
                        {
                            _correspondenceDetailBaseData.SetDirty("CORRDETAILKEY");

                            IsValid = false; IsLoaded = false;
       				        objectKeysChanged = true;

                            _correspondenceDetailBaseData.CORRDETAILKEY = (System.Int32) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("CORRDETAILKEY");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("CORRDETAILKEY");

					    if (objectKeysChanged)
						{
						    NotifyParent();
						}
						
						if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("CORRDETAILKEY", _correspondenceDetailBaseData.CORRDETAILKEY);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.Int32", System.Convert.ToString(value) }));
					}	
					break;
				case "CORRDETAILTEXT":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.CORRDETAILTEXT)
                        {
                            _correspondenceDetailBaseData.SetDirty("CORRDETAILTEXT");

                            _correspondenceDetailBaseData.CORRDETAILTEXT = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("CORRDETAILTEXT");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("CORRDETAILTEXT");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("CORRDETAILTEXT", _correspondenceDetailBaseData.CORRDETAILTEXT);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				case "CORRDETAILXML":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.CORRDETAILXML)
                        {
                            _correspondenceDetailBaseData.SetDirty("CORRDETAILXML");

                            _correspondenceDetailBaseData.CORRDETAILXML = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("CORRDETAILXML");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("CORRDETAILXML");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("CORRDETAILXML", _correspondenceDetailBaseData.CORRDETAILXML);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				case "CORRKEY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.Int32)
					{							  				
						bool propertyValueChanged = false;

                        if ((Int32) value != _correspondenceDetailBaseData.CORRKEY)
                        {
                            _correspondenceDetailBaseData.SetDirty("CORRKEY");

                            _correspondenceDetailBaseData.CORRKEY = (System.Int32) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("CORRKEY");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("CORRKEY");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("CORRKEY", _correspondenceDetailBaseData.CORRKEY);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.Int32", System.Convert.ToString(value) }));
					}	
					break;
				case "ENTITYKEY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.Int32)
					{							  				
						bool propertyValueChanged = false;

                        if ((Int32) value != _correspondenceDetailBaseData.ENTITYKEY)
                        {
                            _correspondenceDetailBaseData.SetDirty("ENTITYKEY");

                            _correspondenceDetailBaseData.ENTITYKEY = (System.Int32) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("ENTITYKEY");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("ENTITYKEY");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("ENTITYKEY", _correspondenceDetailBaseData.ENTITYKEY);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.Int32", System.Convert.ToString(value) }));
					}	
					break;
				case "MODBY":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.MODBY)
                        {
                            _correspondenceDetailBaseData.SetDirty("MODBY");

                            _correspondenceDetailBaseData.MODBY = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("MODBY");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("MODBY");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("MODBY", _correspondenceDetailBaseData.MODBY);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				case "MODDTTM":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.DateTime)
					{							  				
						bool propertyValueChanged = false;

                        if ((DateTime) value != _correspondenceDetailBaseData.MODDTTM)
                        {
                            _correspondenceDetailBaseData.SetDirty("MODDTTM");

                            _correspondenceDetailBaseData.MODDTTM = (System.DateTime) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("MODDTTM");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("MODDTTM");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("MODDTTM", _correspondenceDetailBaseData.MODDTTM);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.DateTime", System.Convert.ToString(value) }));
					}	
					break;
				case "SENDOVERRIDE":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.SENDOVERRIDE)
                        {
                            _correspondenceDetailBaseData.SetDirty("SENDOVERRIDE");

                            _correspondenceDetailBaseData.SENDOVERRIDE = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("SENDOVERRIDE");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("SENDOVERRIDE");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("SENDOVERRIDE", _correspondenceDetailBaseData.SENDOVERRIDE);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				case "SORTSEQUENCE":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.Int32)
					{							  				
						bool propertyValueChanged = false;

                        if ((Int32) value != _correspondenceDetailBaseData.SORTSEQUENCE)
                        {
                            _correspondenceDetailBaseData.SetDirty("SORTSEQUENCE");

                            _correspondenceDetailBaseData.SORTSEQUENCE = (System.Int32) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("SORTSEQUENCE");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("SORTSEQUENCE");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("SORTSEQUENCE", _correspondenceDetailBaseData.SORTSEQUENCE);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.Int32", System.Convert.ToString(value) }));
					}	
					break;
				case "SUBJECT":
					if (CanAutoLoad(name))
        		    {
        		        LoadByKey();
        		    }
				
        			if (value is System.String)
					{							  				
						bool propertyValueChanged = false;

                        if ((String) value != _correspondenceDetailBaseData.SUBJECT)
                        {
                            _correspondenceDetailBaseData.SetDirty("SUBJECT");

                            _correspondenceDetailBaseData.SUBJECT = (System.String) value;
                            propertyValueChanged = true;
                        }

	                    if (Welririx.Core.Business.Component.IsEmptyValue(value))
	                        _correspondenceDetailBaseData.SetNull("SUBJECT");
	                    else
	                        _correspondenceDetailBaseData.SetNotNull("SUBJECT");

					    if (propertyValueChanged)
						{
						    InternalOnPropertyChanged("SUBJECT", _correspondenceDetailBaseData.SUBJECT);
						}
					}	
					else
					{
					    oResult =  new Welririx.Core.Result(28011, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[] { name, "System.String", System.Convert.ToString(value) }));
					}	
					break;
				default:
                    oResult = base.SetDataValue(name, value);
					break;
			}
            return oResult;
        }
        #endregion

		[ClientVisibility(ClientVisibility.VisibilityLevel.Protected)]
        public override IComponentData UnderlyingDataStore
        {
            get {return _correspondenceDetailBaseData; }
        }
		
		#region CheckAllRequired
        protected override Welririx.Core.Result CheckAllRequired()
        {
            return base.CheckAllRequired();
        }
        #endregion
		
		#region CheckChildrenInDatabase
        protected override Result CheckChildrenInDatabase()
        {
            Welririx.Core.Result result = Result.Success;
            Welririx.Core.Result childrenResult = Result.Success;
            
            result = base.CheckChildrenInDatabase();
            

							if (Correspondence != null)
						{
						  childrenResult = Correspondence.CheckInDatabase();
						  if (!childrenResult.IsSuccess)
						  {
						      result = result.Add(new Result(4122000, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", new String[] { "Correspondence" })));
							  result = result.Add(childrenResult);
						  }
						  else
						  {
							  if(IsDirty("CORRKEY") && !Correspondence.IsEffective && Correspondence.IsLoaded)
							  {
						          result = result.Add(new Result(2029, ResultSeverity.Error, LoadLocalString("Component_ErrorNotEffective", new String[] {"Correspondence"}))); 
							  }
							  else
							  {
									Correspondence = Correspondence; //Call the child object load if we need to.
							  }
						  }
						}
				
            return result;
        }
        #endregion
		
		#region GetSchemaTable
        protected override Welririx.Core.Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
            oTable = null;
            oResult = GetSchemaTable(out oTable);
            if (oResult.IsSuccess)
            {
                oResult = AppendParentClassColumnsToSchema(ref oTable);
            }

            return oResult;
        }

        public static Welririx.Core.Result GetFKRelationships(ref Welririx.Core.Data.RelationPool oFKRelationships)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;

            if (!oFKRelationships.ContainsKey("FK_CORRDETAIL_CORR1"))
            {
				Welririx.Core.Data.CRelation	aRelation = new Welririx.Core.Data.CRelation();
				aRelation.Name = "FK_CORRDETAIL_CORR";
				aRelation.FromProdFamAndTable = "Core.Correspondence.CORRDETAIL";
				aRelation.FromKey = "CORRKEY";
				aRelation.ToProdFamAndTable = "Core.Correspondence.CORR";
				aRelation.ToKey = "CORRKEY";
				aRelation.CommonID = "CorrespondenceDetails";
                oFKRelationships.Add("FK_CORRDETAIL_CORR1", aRelation);
            }
            return oResult;
        }

        public static Welririx.Core.Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
        {
            Result oResult = Result.Success;

            // Get a copy of the schema - lock object to prevent multi-thread issues
            lock (m_SchemaTableSync)
            {   
                // If we haven't built the schema, then do this now
                if (m_SchemaTable == null)
                {
                    oTable = new SchemaTable();
                    oTable.Name = "CORRDETAIL"; 
                    oTable.Owner = "Core_Correspondence";
                    oTable.CommonID = "CorrespondenceDetail";
                    oTable.ProductFamily = "Core.Correspondence";
                    oTable.HasNullRec = true;
                    oTable.Moniker = "Welririx.Core.Correspondence.CorrespondenceDetail";
                    oTable.TableType = Welririx.Core.Data.TableType.Table;

					SchemaColumn oTableColumn;
					
					
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "ADDBY";
                    oTableColumn.CommonID = "AddedBy";
                    oTableColumn.DataType = "V";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 30;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("ADDBY", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "ADDDTTM";
                    oTableColumn.CommonID = "AddedDateTime";
                    oTableColumn.DataType = "T";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "GETDATE()";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("ADDDTTM", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "BODY";
                    oTableColumn.CommonID = "Body";
                    oTableColumn.DataType = "N";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("BODY", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "CONTACT";
                    oTableColumn.CommonID = "Contact";
                    oTableColumn.DataType = "I";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "1";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("CONTACT", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "CONTACTEMAIL";
                    oTableColumn.CommonID = "ContactEMail";
                    oTableColumn.DataType = "V";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 150;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("CONTACTEMAIL", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "CORRKEY";
                    oTableColumn.CommonID = "Correspondence";
                    oTableColumn.DataType = "I";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "1";
                    oTableColumn.HasCheckConstraint = false;
					oTableColumn.FKey = "Core.Correspondence.CORR";
					oTableColumn.FKeyAsCommonID = "Core.Correspondence.Correspondence";
					oTableColumn.FKeyColName = "CORRKEY";
                    oTable.Columns.Add("CORRKEY", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "CORRDELIVERY";
                    oTableColumn.CommonID = "CorrespondenceDelivery";
                    oTableColumn.DataType = "I";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = true;
                    oTable.Columns.Add("CORRDELIVERY", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "CORRDETAILFILEPATH";
                    oTableColumn.CommonID = "CorrespondenceDetailFilePath";
                    oTableColumn.DataType = "V";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 300;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("CORRDETAILFILEPATH", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "CORRDETAILKEY";
                    oTableColumn.CommonID = "CorrespondenceDetailKey";
                    oTableColumn.DataType = "I";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
					oTableColumn.Key = "PRIMARY";
					oTableColumn.RefTable = "ZEQ_CORRDETAIL";
					oTable.PrimaryKeyColl.Add("CORRDETAILKEY");
                    oTable.Columns.Add("CORRDETAILKEY", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "CORRDETAILTEXT";
                    oTableColumn.CommonID = "CorrespondenceDetailText";
                    oTableColumn.DataType = "N";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("CORRDETAILTEXT", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "CORRDETAILXML";
                    oTableColumn.CommonID = "CorrespondenceDetailXml";
                    oTableColumn.DataType = "N";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("CORRDETAILXML", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "ENTITYKEY";
                    oTableColumn.CommonID = "EntityKey";
                    oTableColumn.DataType = "I";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("ENTITYKEY", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "MODBY";
                    oTableColumn.CommonID = "LastModifiedBy";
                    oTableColumn.DataType = "V";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 30;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("MODBY", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "MODDTTM";
                    oTableColumn.CommonID = "LastModifiedDateTime";
                    oTableColumn.DataType = "T";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("MODDTTM", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "SENDOVERRIDE";
                    oTableColumn.CommonID = "SendOverride";
                    oTableColumn.DataType = "V";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 1;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "N";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("SENDOVERRIDE", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "SORTSEQUENCE";
                    oTableColumn.CommonID = "SortSequence";
                    oTableColumn.DataType = "I";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 0;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "0";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("SORTSEQUENCE", oTableColumn);
                    oTableColumn = new SchemaColumn();
                    oTableColumn.Name = "SUBJECT";
                    oTableColumn.CommonID = "Subject";
                    oTableColumn.DataType = "V";
                    oTableColumn.ParentObject = oTable;
                    oTableColumn.Length = 300;
                    oTableColumn.UseSearchOrder = 0;
                    oTableColumn.ShowSearchOrder = 0;
                    oTableColumn.DefaultValue = "";
                    oTableColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("SUBJECT", oTableColumn);
					
                            // Set to our new schema
                            m_SchemaTable = oTable;
                    }
            }  // End lock(m_SchemaTableSync)

            oTable = m_SchemaTable;

            return oResult;
        }
        #endregion		

		#region GetChildCollectionName
        public static string GetTableNameOfChildCollection(string sFKCommonID)
        {
            if (sFKCommonID.CompareTo("CorrespondenceImages") == 0)
                return "Core.Correspondence.CorrespondenceImage";
            else
                return null;
        }
        #endregion
        #endregion

		#region Defaults Methods
        public override void SetDefaultValues()
        {
            _correspondenceDetailBaseData.ADDBY = Welririx.Core.Business.NullDefault.StringDefault;
            _correspondenceDetailBaseData.ADDDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            _correspondenceDetailBaseData.BODY = Welririx.Core.Business.NullDefault.StringDefault;
            _correspondenceDetailBaseData.CONTACT = 1;
            _correspondenceDetailBaseData.CONTACTEMAIL = Welririx.Core.Business.NullDefault.StringDefault;
            _correspondenceDetailBaseData.CORRDELIVERY = Welririx.Core.Business.NullDefault.IntDefault;
            _correspondenceDetailBaseData.CORRDETAILFILEPATH = Welririx.Core.Business.NullDefault.StringDefault;
            _correspondenceDetailBaseData.CORRDETAILKEY = Welririx.Core.Business.NullDefault.IntDefault;
            _correspondenceDetailBaseData.CORRDETAILTEXT = Welririx.Core.Business.NullDefault.StringDefault;
            _correspondenceDetailBaseData.CORRDETAILXML = Welririx.Core.Business.NullDefault.StringDefault;
            _correspondenceDetailBaseData.CORRKEY = Welririx.Core.Business.NullDefault.IntDefault;
            _correspondenceDetailBaseData.ENTITYKEY = Welririx.Core.Business.NullDefault.IntDefault;
            _correspondenceDetailBaseData.MODBY = Welririx.Core.Business.NullDefault.StringDefault;
            _correspondenceDetailBaseData.MODDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            _correspondenceDetailBaseData.SENDOVERRIDE = "N";
            _correspondenceDetailBaseData.SORTSEQUENCE = 0;
            _correspondenceDetailBaseData.SUBJECT = Welririx.Core.Business.NullDefault.StringDefault;
        
            base.SetDefaultValues();
        }
        #endregion
		#region Constructor(s)
        public CorrespondenceDetailBase()
			: base()
        {
            m_sTableName = "CORRDETAIL";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "CORRDETAILKEY"));
            ParentLinkages.Add(new Welririx.Core.Data.DBParentLinkage("CORRKEY", "CORRKEY", "CORR"));
            SetDefaultValues();
        }

        public CorrespondenceDetailBase(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_sTableName = "CORRDETAIL";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "CORRDETAILKEY"));
            ParentLinkages.Add(new Welririx.Core.Data.DBParentLinkage("CORRKEY", "CORRKEY", "CORR"));
            SetDefaultValues();
		}
        #endregion

        #region CorrespondenceDetailBaseData
		/// <summary>
		/// Encapsulates data that can be stored in an array.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
        public class CorrespondenceDetailBaseData : ComponentData<CorrespondenceDetailBaseData>
        {
            #region Public Fields
		    ///<summary>
		    ///This field belongs to the ADDBY column in the associated table.
		    ///</summary>
			public System.String ADDBY;
		    ///<summary>
		    ///This field belongs to the ADDDTTM column in the associated table.
		    ///</summary>
			public System.DateTime ADDDTTM;
		    ///<summary>
		    ///This field belongs to the BODY column in the associated table.
		    ///</summary>
			public System.String BODY;
		    ///<summary>
		    ///This field belongs to the CONTACT column in the associated table.
		    ///</summary>
			public System.Int32 CONTACT;
		    ///<summary>
		    ///This field belongs to the CONTACTEMAIL column in the associated table.
		    ///</summary>
			public System.String CONTACTEMAIL;
		    ///<summary>
		    ///This field belongs to the CORRDELIVERY column in the associated table.
		    ///</summary>
			public System.Int32 CORRDELIVERY;
		    ///<summary>
		    ///This field belongs to the CORRDETAILFILEPATH column in the associated table.
		    ///</summary>
			public System.String CORRDETAILFILEPATH;
		    ///<summary>
		    ///This field belongs to the CORRDETAILKEY column in the associated table.
		    ///</summary>
			public System.Int32 CORRDETAILKEY;
		    ///<summary>
		    ///This field belongs to the CORRDETAILTEXT column in the associated table.
		    ///</summary>
			public System.String CORRDETAILTEXT;
		    ///<summary>
		    ///This field belongs to the CORRDETAILXML column in the associated table.
		    ///</summary>
			public System.String CORRDETAILXML;
		    ///<summary>
		    ///This field belongs to the CORRKEY column in the associated table.
		    ///</summary>
			public System.Int32 CORRKEY;
		    ///<summary>
		    ///This field belongs to the ENTITYKEY column in the associated table.
		    ///</summary>
			public System.Int32 ENTITYKEY;
		    ///<summary>
		    ///This field belongs to the MODBY column in the associated table.
		    ///</summary>
			public System.String MODBY;
		    ///<summary>
		    ///This field belongs to the MODDTTM column in the associated table.
		    ///</summary>
			public System.DateTime MODDTTM;
		    ///<summary>
		    ///This field belongs to the SENDOVERRIDE column in the associated table.
		    ///</summary>
			public System.String SENDOVERRIDE;
		    ///<summary>
		    ///This field belongs to the SORTSEQUENCE column in the associated table.
		    ///</summary>
			public System.Int32 SORTSEQUENCE;
		    ///<summary>
		    ///This field belongs to the SUBJECT column in the associated table.
		    ///</summary>
			public System.String SUBJECT;
			#endregion
		
			#region Constructor(s)
            public CorrespondenceDetailBaseData() : base(17) {}
			#endregion
        
			#region Public Methods
            public override int GetColumnIndex(string name)
            {
                switch (name.ToUpper())
                {
					case "ADDBY":
						return 0;
					case "ADDDTTM":
						return 1;
					case "BODY":
						return 2;
					case "CONTACT":
						return 3;
					case "CONTACTEMAIL":
						return 4;
					case "CORRDELIVERY":
						return 5;
					case "CORRDETAILFILEPATH":
						return 6;
					case "CORRDETAILKEY":
						return 7;
					case "CORRDETAILTEXT":
						return 8;
					case "CORRDETAILXML":
						return 9;
					case "CORRKEY":
						return 10;
					case "ENTITYKEY":
						return 11;
					case "MODBY":
						return 12;
					case "MODDTTM":
						return 13;
					case "SENDOVERRIDE":
						return 14;
					case "SORTSEQUENCE":
						return 15;
					case "SUBJECT":
						return 16;
				}
				return -1;
            }

            protected override void Copy(
            	CorrespondenceDetailBaseData from,
            	CorrespondenceDetailBaseData to)
            {
                to.ADDBY = from.ADDBY; 
                to.ADDDTTM = from.ADDDTTM; 
                to.BODY = from.BODY; 
                to.CONTACT = from.CONTACT; 
                to.CONTACTEMAIL = from.CONTACTEMAIL; 
                to.CORRDELIVERY = from.CORRDELIVERY; 
                to.CORRDETAILFILEPATH = from.CORRDETAILFILEPATH; 
                to.CORRDETAILKEY = from.CORRDETAILKEY; 
                to.CORRDETAILTEXT = from.CORRDETAILTEXT; 
                to.CORRDETAILXML = from.CORRDETAILXML; 
                to.CORRKEY = from.CORRKEY; 
                to.ENTITYKEY = from.ENTITYKEY; 
                to.MODBY = from.MODBY; 
                to.MODDTTM = from.MODDTTM; 
                to.SENDOVERRIDE = from.SENDOVERRIDE; 
                to.SORTSEQUENCE = from.SORTSEQUENCE; 
                to.SUBJECT = from.SUBJECT; 
            }
			#endregion
        }
	#endregion	
    }
}
