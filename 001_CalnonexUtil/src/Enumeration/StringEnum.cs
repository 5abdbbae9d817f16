namespace Calnonex.Util.Enumeration
{
	using System;
	using System.Reflection;
	using System.Collections;

	/// <summary>
	/// Classe que dá uma sobrecarga na classe Enum para enumerados que possuem String value.
	/// Uma stirng value é definida pelo atributo StringValueAttribute.
	/// </summary>
	public class StringEnum
	{

		#region Construtor
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="enumType">Tipo do enumerado do qual deseja que a string seja retornada.</param>
        public StringEnum(Type enumType)
		{
			// Rejects non-enum types. A null enumType throws NullReferenceException here.
			if(!enumType.IsEnum)
				throw new ArgumentException (string.Format("Deve ser informado um objeto do tipo Enum. Tipo era {0}", enumType.ToString ()));

			_enumType = enumType;
		}
		#endregion

		#region Public methods
        /// <summary>
        /// Retorna um IList com os valores numericos e as Strings associadas aos Enums que tem
        /// uma StringValueAttribute associada.
        /// </summary>
        /// <returns></returns>
        public IList GetListValues()
		{
            // Each entry pairs the numeric value, converted to the enum's underlying type, with
            // the attribute text. For example, a field valued 1 with StringValue("Ativo") gives
            // DictionaryEntry(1, "Ativo").
            Type valueType = Enum.GetUnderlyingType(_enumType);
			ArrayList list = new ArrayList();

			// Pega as informações dos campos e procura algo que tenha o nosso atributo
			FieldInfo[] fields = _enumType.GetFields();
			// GetFields also returns the instance field value__. It carries no attribute, so the
			// length check skips it.
			foreach(FieldInfo field in fields)
			{
				StringValueAttribute[] attrs = field.GetCustomAttributes (typeof(StringValueAttribute), false) as StringValueAttribute[];
				if(attrs.Length > 0)
				{
                    // Only the first StringValueAttribute of a field is used.
                    list.Add(new DictionaryEntry(Convert.ChangeType(Enum.Parse(_enumType, field.Name), valueType), attrs[0].Value));
				}
			}
			return list;
		}

        /// <summary>
        /// Returns null when the member has no StringValueAttribute. value must be a single named
        /// member, because the field is looked up by value.ToString().
        /// </summary>
        public static string GetStringValue ( Enum value)
        {
        string output = null;
        Type type = value.GetType();
        //Look for our 'StringValueAttribute' in the field's custom attributes
        FieldInfo fi = type.GetField(value.ToString());
            StringValueAttribute[] attrs = fi.GetCustomAttributes(typeof(StringValueAttribute), 
                false) as StringValueAttribute[];
            if (attrs.Length > 0)
            {
                output = attrs[0].Value;
            }

        return output;
        }

        public string GetStringValue(string valueName)
        {
            Enum enumType=null;
            string stringValue = null;

            try
            {
                // Enum.Parse is case-sensitive here. An unknown name or any other failure yields
                // null instead of an exception.
                enumType=(Enum)Enum.Parse(this._enumType,valueName );
                stringValue = GetStringValue(enumType);

            }
            catch (Exception)
            {
                // Oops! Não foi possívei converter
            }
            
            return stringValue;
        }

        /// <summary>
        /// Retorna um Array de todas as KEYS definidas para o enumerado.
        /// </summary>
        /// <returns>A lista de Strings contidas nos atributos do enumerado.</returns>
        public Array GetStringValues()
        {
            // Cria um list para guardar o resultado
            ArrayList values = new ArrayList();

            // Olha todos os campos por um que use o Atributo do tipo StringValueAttribute
            foreach (FieldInfo fi in _enumType.GetFields())
            {
                // Diferente do nosso GetListValues onde pegavamos o valor do Atributo, agora pegamos a String
                StringValueAttribute[] attrs = fi.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];

                if (attrs.Length > 0)
                {
                    // Fields without the attribute add nothing, so this array can be shorter than
                    // the enum.
                    values.Add(attrs[0].Value);
                }
            }
            
            // Retona os resultados como um Array
            return values.ToArray();
        }

        /// <summary>
        /// Retorna se a string informada está definida como um  StringValueAttribute do enumerado
        /// </summary>
        /// <param name="stringValue"></param>
        /// <returns></returns>
        public bool IsStringDefined(string stringValue)
        {
            // True when some member's attribute text equals stringValue, compared with case.
            return Parse(_enumType, stringValue) != null;
        }
        
        /// <summary>
        /// Indica se o valor informado é definico como um StringValueAttribute do enumerado.
        /// </summary>
        /// <param name="stringValue"></param>
        /// <param name="ignoreCase"></param>
        /// <returns></returns>
        public bool IsStringDefined(string stringValue, bool ignoreCase)
        {
            return Parse(_enumType, stringValue, ignoreCase) != null;
        }

        /// <summary>
        /// Retorna se a string informada está definida como um  StringValueAttribute do enumerado
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="stringValue"></param>
        /// <returns></returns>
        public static bool IsStringDefined(Type enumType, string stringValue)
        {
            return Parse(enumType, stringValue) != null;
        }

        /// <summary>
        /// Indica se o valor informado é definico como um StringValueAttribute do enumerado.
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="stringValue"></param>
        /// <param name="ignoreCase"></param>
        /// <returns></returns>
        public static bool IsStringDefined(Type enumType, string stringValue, bool ignoreCase)
        {
            return Parse(enumType, stringValue, ignoreCase) != null;
        }
		#endregion
        
		#region Public static methods
        /// <summary>
        /// Parse a string to get the associated enumerated from StringValueAttribute.
        /// </summary>
        /// <param name="type">Type of enumerated</param>
        /// <param name="stringValue">Value to be parsed.</param>
        /// <returns>A enumerated associated to the <i>stringValue</i>-</returns>
        public static object Parse(Type type, string stringValue)
        {
            return Parse(type, stringValue, false);
        }
		
		/// <summary>
        /// Parse a string to get the asssociated enumerated from StringValueAttribute.
        /// Comaparisons can be case-sensible.
        /// </summary>
        /// <param name="type">Type of enumerated</param>
        /// <param name="stringValue">Value to be parsed.</param>
        /// <param name="ignoreCase">Indicate if comparations are case-sensitive.</param>
        /// <returns></returns>
		public static object Parse(Type type, string stringValue, bool ignoreCase)
		{
			// Returns the boxed enum member of the first field whose attribute text matches, or
			// null when none does.
			object output = null;
			string enumStringValue =null;

			if( !type.IsEnum )
				throw new ArgumentException (String.Format ("Deve ser informado um objeto do tipo Enum. Tipo era {0}", type.ToString()));

			// Look for our string value associated with fields in this enum
			foreach(FieldInfo fi in type.GetFields ())
			{
				// Check for our custom attribute
                StringValueAttribute[] attrs = fi.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];

                if (attrs.Length > 0)
                    enumStringValue = attrs[0].Value;

                // Check if matches
				if( String.Compare (enumStringValue, stringValue, ignoreCase) == 0 )
				{
					output = Enum.Parse (type, fi.Name);
					break;
				}
			}
			return output;
		}
		#endregion
		// MemberVariables		
		#region MemberVariables
		private Type _enumType;
		#endregion
	
		#region Properties
		public Type EnumType { get {return _enumType;}		}
		#endregion
	}
	
	/// <summary>
	/// Classe do atributo que associa a Classe.
	/// </summary>
    public class StringValueAttribute : System.Attribute
    {
        private string _value;

        /// <summary>
        /// Any string, including null, is accepted and stored as given.
        /// </summary>
        public StringValueAttribute(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }

    }
}
