/*
 * Defines two value types: NavigateInfo holds a navigation node's ZGuid and display text, and
 * ModuleInfo holds a module's ZGuid, status-bar text, button text, assembly file names, launch
 * class and launch assembly. Both follow one pattern. Getters turn a null backing field, as found
 * in a default instance, into an empty string or empty list. Setters throw on null, so no null is
 * read through the properties. ==, Equals and GetHashCode each use the same subset of fields, so
 * equal values hash alike.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
	#region 导览模块结构
	/// <summary>
	/// 导览图结点结构对象
	/// </summary>
	public struct NavigateInfo
	{
		private string			_ZGuid;
		private string			_ShowText;
		public NavigateInfo(string zguid, string showText)
		{
			// A struct constructor must assign every field before it may call a property setter,
			// so the fields are cleared first. The setters then reject a null argument, e.g. new
			// NavigateInfo(null, "x") throws.
			this._ZGuid		= "";
			this._ShowText	= "";
			this.ZGuid		= zguid;
			this.ShowText	= showText;
		}
		/// <summary>
		/// 模块编码
		/// </summary>
		public string ZGuid
		{
			get
			{
				// A default(NavigateInfo) has null fields; the getter stores and returns ""
				// instead, so comparing and hashing never meet null.
				if(this._ZGuid == null)
				{
					this._ZGuid = "";
				}
				return this._ZGuid;
			}
			set
			{
				if(value == null)
				{
					throw new System.Exception("值不能等于null！");
				}
				this._ZGuid = value;
			}
		}

		/// <summary>
		/// 显示文本
		/// </summary>
		public string ShowText
		{
			get
			{
				if(this._ShowText == null)
				{
					this._ShowText = "";
				}
				return this._ShowText;
			}
			set
			{
				if(value == null)
				{
					throw new System.Exception("值不能等于null！");
				}
				this._ShowText = value;
			}
		}
		/// <summary>
		///  ==(相等比较运算符)
		/// </summary>
		public static bool operator ==(NavigateInfo varL, NavigateInfo varR)
		{
			// Casting to object boxes the struct, and a boxed value is not null, so both checks
			// fall through and the result rests on ZGuid and ShowText.
			if ((object) varL == null && (object) varR == null)
			{
				return true;
			}
			if ((object) varL == null || (object) varR == null)
			{
				return false;
			}
			return ((varL.ZGuid == varR.ZGuid) && (varL.ShowText == varR.ShowText));
		}
		/// <summary>
		/// !=(不等比较运算符)
		/// </summary>
		public static bool operator !=(NavigateInfo varL, NavigateInfo varR)
		{
			return !(varL == varR);
		}
		/// <summary>
		/// Equals
		/// </summary>
		/// <param name="obj">参数Object</param>
		/// <returns></returns>
		public override bool Equals(Object obj)
		{
			if (obj == null)
			{
				return false;
			}
			try
			{
				// Unboxing throws InvalidCastException for any other type, and the catch turns
				// that into false.
				NavigateInfo other = (NavigateInfo) obj;
				if ((object) other == null)
				{
					return false;
				}
				return ((this.ZGuid == other.ZGuid) && (
							(this.ShowText == other.ShowText))
							);
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 类型安全的Equals
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public bool Equals(NavigateInfo p)
		{
			if ((object) p == null)
			{
				return false;
			}
			return ((this.ZGuid == p.ZGuid) && (
						(this.ShowText == p.ShowText)));
		}
		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// XOR of the two string hashes. Equal values hash alike, and swapped fields such as
			// ("a","b") and ("b","a") give the same hash.
			return ZGuid.GetHashCode() ^ ShowText.GetHashCode();
		}
		/// <summary>
		/// ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return ZGuid + "," + ShowText;
		}
	}
	#endregion
	#region 模块注册信息结构
	/// <summary>
	/// 模块注册信息结构对象
	/// </summary>
	public struct ModuleInfo
	{
		private string			_ZGuid;
		private string			_ShowText;
		private string			_ShortName;
		private List<string>	_FileNameList;
		private string			_LaunchClassName;
		private string			_LaunchFileName;
		public ModuleInfo(string zguid, string showText)
		{
			// All six fields are set before the ZGuid and ShowText setters run, as a struct
			// constructor requires. The other strings start empty and FileNameList starts as a new
			// empty list.
			this._ZGuid				= "";
			this._ShowText			= "";
			this._ShortName			= "";
			this._FileNameList		= new List<string>();
			this._LaunchFileName	= "";
			this._LaunchClassName	= "";
			this.ZGuid				= zguid;
			this.ShowText			= showText;
		}
		/// <summary>
		/// 模块编码
		/// </summary>
		public string ZGuid
		{
			get
			{
				if(this._ZGuid == null)
				{
					this._ZGuid = "";
				}
				return this._ZGuid;
			}
			set
			{
				if(value == null)
				{
					throw new System.Exception("值不能等于null！");
				}
				this._ZGuid = value;
			}
		}

		/// <summary>
		/// 状态栏显示文本
		/// </summary>
		public string ShowText
		{
			get
			{
				if(this._ShowText == null)
				{
					this._ShowText = "";
				}
				return this._ShowText;
			}
			set
			{
				if(value == null)
				{
					throw new System.Exception("值不能等于null！");
				}
				this._ShowText = value;
			}
		}
		/// <summary>
		/// 主窗体按钮显示文本
		/// </summary>
		public string ShortName
		{
			get
			{
				if(this._ShortName == null)
				{
					this._ShortName = "";
				}
				return this._ShortName;
			}
			set
			{
				if(value == null)
				{
					throw new System.Exception("值不能等于null！");
				}
				this._ShortName = value;
			}
		}
		/// <summary>
		/// 程序集名称
		/// </summary>
		public List<string> FileNameList
		{
			get
			{
				if(this._FileNameList == null)
				{
					// On a default instance the new list is stored in this struct value only; a
					// copy made earlier keeps its null field.
					this._FileNameList = new List<string>();
				}
				return this._FileNameList;
			}
			set
			{
				if(value == null)
				{
					throw new System.Exception("值不能等于null！");
				}
				this._FileNameList = value;
			}
		}
		/// <summary>
		/// 启动类的名称
		/// </summary>
		public string LaunchClassName
		{
			get
			{
				if(this._LaunchClassName == null)
				{
					this._LaunchClassName = "";
				}
				return this._LaunchClassName;
			}
			set
			{
				if(value == null)
				{
					throw new System.Exception("值不能等于null！");
				}
				this._LaunchClassName = value;
			}
		}
		/// <summary>
		/// 启动程序集名称
		/// </summary>
		public string LaunchFileName
		{
			get
			{
				if(this._LaunchFileName == null)
				{
					this._LaunchFileName = "";
				}
				return this._LaunchFileName;
			}
			set
			{
				if(value == null)
				{
					throw new System.Exception("值不能等于null！");
				}
				this._LaunchFileName = value;
			}
		}

		/// <summary>
		///  ==(相等比较运算符)
		/// </summary>
		public static bool operator ==(ModuleInfo varL, ModuleInfo varR)
		{
			if ((object) varL == null && (object) varR == null)
			{
				return true;
			}
			if ((object) varL == null || (object) varR == null)
			{
				return false;
			}
			// Compares ZGuid, ShowText and LaunchClassName by value and the file list by
			// reference, so two lists with the same names built separately are unequal. ShortName
			// and LaunchFileName are not compared.
			return ((varL.ZGuid == varR.ZGuid) && (
				(varL.ShowText == varR.ShowText)) &&
				(varL._FileNameList == varR._FileNameList) &&
				(varL.LaunchClassName == varR.LaunchClassName)
				);
		}
		/// <summary>
		/// !=(不等比较运算符)
		/// </summary>
		public static bool operator !=(ModuleInfo varL, ModuleInfo varR)
		{
			return !(varL == varR);
		}
		/// <summary>
		/// Equals
		/// </summary>
		/// <param name="obj">参数Object</param>
		/// <returns></returns>
		public override bool Equals(Object obj)
		{
			if (obj == null)
			{
				return false;
			}
			try
			{
				ModuleInfo other = (ModuleInfo) obj;
				if ((object) other == null)
				{
					return false;
				}
				return ((this.ZGuid == other.ZGuid) && (
							(this.ShowText == other.ShowText)) &&
							(this._FileNameList == other._FileNameList) &&
							(this.LaunchClassName == other.LaunchClassName)
							);
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 类型安全的Equals
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public bool Equals(ModuleInfo p)
		{
			if ((object) p == null)
			{
				return false;
			}
			return ((this.ZGuid == p.ZGuid) && (
				(this.ShowText == p.ShowText)) &&
				(this._FileNameList == p._FileNameList) &&
				(this.LaunchClassName == p.LaunchClassName)
				);
		}
		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return ZGuid.GetHashCode() ^ 
				   ShowText.GetHashCode() ^
				   (_FileNameList == null ? 0 : _FileNameList.GetHashCode()) ^
				   LaunchClassName.GetHashCode()
				   ;
		}
		/// <summary>
		/// ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// List<string>.ToString yields the type name, not the file names.
			return this.ZGuid + "," +
				   this.ShowText + "," +
				   this.FileNameList.ToString() + "," +
				   this.LaunchClassName
				   ;
		}

	}
	#endregion
}
