/*
 * Describes one kind of equipment read from an XML element and acts as a factory for it. The
 * constructor reads the name, version, assembly and class attributes, then fills four name-keyed
 * tables and rejects duplicate names. These hold control definitions from the first controls
 * element, per-type commands from the first type element, commands from the first commands
 * element, and information strings from the first informations element. Later calls only look
 * these up: NewEquipment creates the class by name, and NewControl, NewCommand and NewTypeCommand
 * hand over to the stored ControlType or CommandType.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Equipments
{       
    ///<summary >
    /// EquipmentTypeクラス
    ///</summary>
    public class EquipmentType 
    {
        #region メンバ変数
        /// カタログ名
        private string _catalogName;
        /// バージョン
        private string _version;
        /// アセンブリ名
        private string _assembly;
        /// クラス名
        private string _class;

        /// コントロース
        Dictionary<string,ControlType> _controls=new Dictionary<string, ControlType>();
        /// コマンド
        Dictionary<string,CommandType> _commands=new Dictionary<string,CommandType>();
        /// 情報
        Dictionary<string,string> _infos=new Dictionary<string ,string>();
        #endregion

        #region // 型毎のコマンド
        /// <summary>
        /// Filled from the type element, separately from _commands. Only ContainsTypeCommandName
        /// and NewTypeCommand read it; ContainsCommandName and NewCommand never look here.
        /// </summary>
        Dictionary<string,CommandType> _typeCommands=new Dictionary<string, CommandType>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// EquipmentTypeクラスのコンストラクタ
        /// </summary>
        ///<param name="pathNavigate">ナビゲート</param>
        public EquipmentType(IXPathNavigable pathNavigate)
        {
            if(pathNavigate==null)
            {
                throw new ArgumentNullException("pathNavigate");
            }
            // The argument must actually be an XmlElement; any other IXPathNavigable makes this
            // cast throw InvalidCastException.
            XmlElement elemType=(XmlElement)pathNavigate;

            // カタログ名取得
            _catalogName=elemType.GetAttribute("name");
            // バージョン取得
            _version=elemType.GetAttribute("version");
            // アセンブリ名取得
            _assembly=elemType.GetAttribute("assembly");
            // クラス名取得
            _class=elemType.GetAttribute("class");

            // コントローラ
            XmlNodeList nodeList=elemType.GetElementsByTagName("controls");
            // Only the first controls element is read. GetElementsByTagName searches all depths,
            // so it need not be a direct child.
            if(nodeList!=null && 0<nodeList.Count)
            {
                XmlElement elemControls=(XmlElement)nodeList[0];
                XmlNodeList controlsList=elemControls.GetElementsByTagName("control");
                if(controlsList!=null)
                {
                    for(int i=0;i<controlsList.Count;i++)
                    {
                        XmlElement controlElem=(XmlElement)controlsList.Item(i);
                        ControlType controlObject=new ControlType(controlElem);
                        // Controls are keyed by their type attribute. A repeated type aborts the
                        // whole constructor with ArgumentException, so no partly filled
                        // EquipmentType is returned.
                        string controlName=controlElem.GetAttribute("type");
                        if(_controls.ContainsKey(controlName))
                        {
                            throw new ArgumentException("control type:"+controlName+"は重複している");
                        }
                        _controls.Add(controlName,controlObject);
                    }
                }
            }

            // 型毎のコマンド
            nodeList=elemType.GetElementsByTagName("type");
            // Any descendant element named type matches, and only the command descendants of the
            // first one become per-type commands.
            if(nodeList!=null && 0<nodeList.Count)
            {
                XmlElement elemType2=(XmlElement)nodeList[0];
                XmlNodeList typeCommandsList=elemType2.GetElementsByTagName("command");
                if(typeCommandsList!=null)
                {
                    for(int i=0;i<typeCommandsList.Count;i++)
                    {
                        XmlElement typeCommandsElem=(XmlElement)typeCommandsList.Item(i);
                        CommandType typeCommandsObject=new CommandType(typeCommandsElem);
                        // Per-type and ordinary commands live in separate tables, so the same name
                        // may appear in both without counting as a duplicate.
                        string typeCommandsName=typeCommandsElem.GetAttribute("name");
                        if(_typeCommands.ContainsKey(typeCommandsName))
                        {
                            throw new ArgumentException("コマンド名:"+typeCommandsName+"は重複している");
                        }
                        _typeCommands.Add(typeCommandsName,typeCommandsObject);
                    }
                }
            }
            
            // コマンド
            nodeList=elemType.GetElementsByTagName("commands");
            // The first commands element anywhere below this element supplies the ordinary
            // commands; duplicate names within it throw.
            if(nodeList!=null && 0<nodeList.Count)
            {
                XmlElement elemCommands=(XmlElement)nodeList[0];
                XmlNodeList commandsList=elemCommands.GetElementsByTagName("command");
                if(commandsList!=null)
                {
                    for(int i=0;i<commandsList.Count;i++)
                    {
                        XmlElement commandElem=(XmlElement)commandsList.Item(i);
                        CommandType commandObject=new CommandType(commandElem);
                        string commandName=commandElem.GetAttribute("name");
                        if(_commands.ContainsKey(commandName))
                        {
                            throw new ArgumentException("コマンド名:"+commandName+"は重複している");
                        }
                        _commands.Add(commandName,commandObject);
                    }
                }
            }

            // 情報
            nodeList=elemType.GetElementsByTagName("informations");
            if(nodeList!=null && 0<nodeList.Count)
            {
                XmlElement elemInfos=(XmlElement)nodeList[0];
                XmlNodeList infosList=elemInfos.GetElementsByTagName("information");
                if(infosList!=null)
                {
                    for(int i=0;i<infosList.Count;i++)
                    {
                        XmlElement infoElem=(XmlElement)infosList.Item(i);
                        // Information entries are plain strings. An absent value attribute is
                        // stored as an empty string.
                        string infoName=infoElem.GetAttribute("name");
                        string infoValue=infoElem.GetAttribute("value");
                        if(_infos.ContainsKey(infoName))
                        {
                            throw new ArgumentException("情報名:"+infoName+"は重複している");
                        }
                        _infos.Add(infoName,infoValue);
                    }
                }
            }
        }
        #endregion
        #region 情報取得
        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="name">情報名</param>
        /// <returns>情報</returns>
        /// <example>
        /// <code>
        /// // タイプタイプ名称取得
        /// case EquipmentRetriever.ConstructTypeName:
        ///     return _equipmentType.GetInfo("type_name");
        /// 
        /// // 構成部ID取得
        /// case EquipmentRetriever.ConstructId:
        ///     return _equipmentType.GetInfo("construct_id");
        /// </code>
        /// </example>
        public string GetInfo(string name)
        {
            // Unknown names throw; TryGetInfo is the form to use when absence is expected.
            if(_infos.ContainsKey(name))
            {
                return _infos[name];
            }
            throw new ArgumentException("情報名："+name+"は登録されていない");
        }

        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="name">情報名</param>
        /// <param name="value">情報</param>
        /// <returns>true;情報あり,false:情報なし</returns>
        public bool TryGetInfo(string name, out string value)
        {
            // value is set to null first so that it has a defined value when false is returned.
            value=null;
            if(_infos.ContainsKey(name))
            {
                value=_infos[name];
                return true;
            }
            return false;
        }
        #endregion
        #region カタログ名
        /// <summary>
        /// カタログ名
        /// </summary>
        /// <example>
        /// <code>
        /// public string CatalogName
        /// {
        ///     get{
        ///         EquipmentType type=GetEquipmentType();
        ///         if(type!=null)
        ///         {
        ///             return type.CatalogName;
        ///         }
        ///         return "";
        ///     }
        /// }
        /// </code>
        /// </example>
        public string CatalogName
        {
            get{
                return _catalogName;
            }
        }
        #endregion
        #region バージョン
        /// バージョン
        public string Version
        {
            get{
                return _version;
            }
        }
        #endregion
        #region 機器生成
        /// <summary>
        /// 機器生成
        /// </summary>
        /// <returns>IEquipmentを継承</returns>
        public IEquipment NewEquipment()
        {
            // The class is created by name from the configured assembly file in the assembly
            // directory. The as operator turns a result that is not an IEquipment into null, which
            // the check below turns into an ArgumentException.
            IEquipment equipment=InstanceCreator.FromName(ConstantManager.GetAssemblyPath()+"\\"+_assembly,_class) as IEquipment;
            if(equipment!=null)
            {
                return equipment;
            }
            throw new ArgumentException("クラス名："+_class+"はIEquipmentを継承していない");
        }
        #endregion

        #region ActiveXコントロール生成
        /// <summary>
        /// ActiveXコントロール生成
        /// </summary>
        /// <param name="type">タイプ</param>
        /// <example>
        /// <code>
        /// /// ActiveXコントロールを生成して取得する
        /// /// <returns>ActiveXコントロール</returns>
        /// public object NewControl(string controlName){
        ///     EquipmentType equipmentType=GetEquipmentType();
        ///     if(equipmentType!=null)
        ///     {
        ///         return equipmentType.NewControl(controlName);
        ///     }
        ///     return null;
        /// }
        /// </code>
        /// </example>
        /// 
        public object NewControl(string type)
        {
            // Keyed by the control's type attribute, as read in the constructor.
            if(_controls.ContainsKey(type))
            {
                return _controls[type].NewControl();
            }
            throw new ArgumentException("タイプ："+type+"のActiveXは登録されていない");
        }
        #endregion

        #region コマンド
        /// <summary>
        /// コマンド生成
        /// </summary>
        /// <param name="name">コマンド名</param>
        /// <param name="equipment">機器</param>
        /// <returns>コマンド</returns>
        /// <example>
        /// <code>
        /// public ICommand NewCommand(string commandName)
        /// {
        ///     Equipment.EquipmentType equipmentType=GetEquipmentType();
        ///     if(equipmentType!=null)
        ///     {
        ///         // ZOOMインコマンドが実装されているか確認
        ///         if(equipmentType.ContainsCommandName(commandName))
        ///         {
        ///             // [注記]equipment.Spec.IsOption(“OPTION_1”)等で機器を制御
        ///             // OPTION_1の状態にして、ZOOMインコマンドを発行
        ///             // ZOOMインコマンドの発行は、ZOOMコマンド内部で行う。
        /// 
        ///             //前パネル処理
        ///             return equipmentType.NewCommand(commandName,equipment);
        ///         }
        ///     }
        ///     return null;
        /// }
        /// </code>
        /// </example>
        public ICommand NewCommand(string name,IEquipment equipment)
        {
            if(_commands.ContainsKey(name))
            {
                // The equipment object is passed through to the stored CommandType for the command
                // it builds.
                return _commands[name].NewCommand(equipment);
            }
            throw new ArgumentException("コマンド名："+name+"のコマンドは実装されていない");
        }

        // 型毎用
        public ICommand NewTypeCommand(string name)
        {
            if(_typeCommands.ContainsKey(name))
            {
                // Unlike NewCommand, no equipment object is passed to the stored CommandType.
                return _typeCommands[name].NewTypeCommand();
            }
            throw new ArgumentException("型毎のコマンド名："+name+"のコマンドは実装されていない");
        }


        /// <summary>
        /// コマンドが実装されているか判定
        /// </summary>
        /// <param name="name">コマンド名</param>
        /// <returns>true:実装されている<br/>
        /// false:実装されていない</returns>
        /// <example>
        /// <code>
        /// public bool IsExistCommand(string commandName)
        /// {
        ///     Equipment.EquipmentType equipmentType=GetEquipmentType();
        ///     if(equipmentType!=null)
        ///     {
        ///         return equipmentType.ContainsCommandName(commandName);
        ///     }
        ///     return false;
        /// }
        /// </code>
        /// </example>
        /// <remarks>
        /// 機能毎のコマンドと機能ではないコマンドをどちらも使用するので、
        /// 機能毎のコマンド判定用に、ContainsTypeCommandName(string name)を新たに追加しました。
        /// </remarks>
        public bool ContainsCommandName(string name)
        {
            // Checks ordinary commands only, so a name defined solely under the type element
            // returns false here.
            return _commands.ContainsKey(name);
        }
        #endregion

        #region 機能毎のコマンド
        /// <summary>
        /// 機能毎のコマンドが実装されているか判定
        /// </summary>
        /// <param name="name">コマンド名</param>
        /// <returns>true:実装されている<br/>
        /// false:実装されていない</returns>
        /// <example>
        /// <code>
        /// /// <summary>
        /// /// 機能毎のコマンドが実装されているか判定
        /// /// </summary>
        /// /// <param name="name">コマンド名</param>
        /// /// <returns>true:実装されている,false:実装されていない</returns>
        /// public bool IsExistTypeCommand(string commandName)
        /// {
        ///     Equipment.EquipmentType equipmentType=GetEquipmentType();
        ///     if(equipmentType!=null)
        ///     {
        ///         return equipmentType.ContainsTypeCommandName(commandName);
        ///     }
        ///     return false;
        /// }
        /// </code>
        /// </example>
        /// <remarks>
        /// 機能毎のコマンドと機能ではないコマンドをどちらも使用するので、
        /// 機能毎のコマンド判定用に、ContainsTypeCommandName(string name)を新たに追加
        /// </remarks>
        public bool ContainsTypeCommandName(string name)
        {
            // Checks only the per-type table filled from the type element.
            return _typeCommands.ContainsKey(name);
        }
        #endregion
    }
}
