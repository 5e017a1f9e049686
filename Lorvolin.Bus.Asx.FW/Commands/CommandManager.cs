/*
 * Loads command definitions from an XML file into two in-memory maps when the single shared
 * instance is first used, then answers lookups and runs query commands from those maps. Each
 * command_category element becomes a list of its command names. Each command element becomes a
 * CommandItem, keyed by name, that holds its category, an equipment flag and a CommandType built
 * from the element. QueryCommand uses the flag to forward the query to EquipmentManager with the
 * given equipment ID or its parent's ID, or to create the command object locally. The file path is
 * read on each Load, so XmlPathName must be set before the first Instance access or before Load is
 * called again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.FW.Commands
{
    /// <summary>
    /// コマンド管理クラス。
    /// </summary>
    public class CommandManager
    {
        #region フィールド

        // XML定義ファイル名
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\commands.xml";
        // Xml上の値取得用
        private XmlDocument _reader;
        // コマンドカテゴリ名、コマンド名称リスト
        private Dictionary<string, Collection<string>> _commandCategories;
        /// <summary>
        /// Maps each command name to its CommandItem. Names must be unique across all categories,
        /// because a repeated name makes Load throw on Add.
        /// </summary>
        private Dictionary<string, CommandItem> _commands;
        // インスタンスの同期オブジェクト
        private static object _syncRoot = new object();
        // CommandManagerのインスタンス
        private static CommandManager _commandManager;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CommandManager()
        {
            // Runs inside the Instance lock, so a missing or malformed file surfaces as an
            // exception from the first Instance access.
            Load();
        }
        #endregion

        #region 内部メソッド

        /// <summary>
        /// XMLをロードする。
        /// </summary>
        public void Load()
        {
            // Both maps are replaced before the file is read. If loading or parsing then throws,
            // the manager keeps whatever entries were added before the failure.
            _commandCategories = new Dictionary<string, Collection<string>>();
            _commands = new Dictionary<string, CommandItem>();

            // XML定義ファイルをロード
            _reader = new XmlDocument();
            _reader.Load(_fileName);

            XmlDocument xmlDocument = (XmlDocument)_reader.Clone();
            // GetElementsByTagName searches the whole document, so category elements are found at
            // any depth, in document order.
            XmlNodeList commandCategoryList = xmlDocument.GetElementsByTagName("command_category");
            for (int i = 0; i < commandCategoryList.Count; ++i)
            {
                XmlElement commandCategoryElement = (XmlElement)commandCategoryList.Item(i);
                string commandCategoryName = commandCategoryElement.GetAttribute("name");

                // Command names are kept in file order. GetElementsByTagName on the category
                // element also collects command elements nested deeper inside it.
                Collection<string> commandList = new Collection<string>();

                // コマンド要素の全取得
                XmlNodeList commandNodes = commandCategoryElement.GetElementsByTagName("command");
                // コマンドの情報を登録する
                for (int j = 0; j < commandNodes.Count; ++j)
                {
                    XmlElement commandElement = (XmlElement)commandNodes.Item(j);
                    // コマンド名
                    string commandName = commandElement.GetAttribute("name");
                    commandList.Add(commandName);

                    // 機材フラグマスタの取得
                    EquipmentFlg equipFlg = EquipmentFlg.NOT_USE_EQUIPMENT;
                    // <command name="HIME_QUERY" equipment_flg="use_parent_equipment">
                    string equipmentFlgStr = commandElement.GetAttribute("equipment_flg");
                    // Only the two exact, case-sensitive values below change the flag. A missing
                    // attribute, read as an empty string, or any other spelling leaves
                    // NOT_USE_EQUIPMENT, and QueryCommand then builds the command locally.
                    if (String.Equals("use_equipment", equipmentFlgStr))
                    {
                        equipFlg = EquipmentFlg.USE_EQUIPMENT;
                    }
                    else if (String.Equals("use_parent_equipment", equipmentFlgStr))
                    {
                        equipFlg = EquipmentFlg.USE_PARENT_EQUIPMENT;
                    }

                    // 個別設定をロードする
                    CommandType commandType = new CommandType(commandElement);

                    // 一つのコマンドを表すCommandItemを生成し、_commandインスタンス変数に保持しておく
                    CommandItem command = new CommandItem(commandCategoryName, equipFlg, commandType);
                    // Add throws ArgumentException if the same command name has already appeared,
                    // in this category or an earlier one.
                    _commands.Add(commandName, command);
                }
                // A repeated category name also throws here, after that category's commands have
                // already been added to _commands.
                _commandCategories.Add(commandCategoryName, commandList);
            }
        }

        #endregion

        #region 外部メソッド

        /// <summary>
        /// クエリー系のコマンドを実行する。
        /// </summary>
        /// <param name="commandName">コマンド名</param>
        /// <param name="queryCommandParameter">クエリーコマンドのパラメータ</param>
        /// <returns>処理結果</returns>
        public CommandInfo QueryCommand(String commandName, QueryCommandParameter queryCommandParameter)
        {
            // Throws ArgumentNullException for a null name and ArgumentException for a name that
            // was not loaded from the file, before any flag is checked.
            CommandItem command = GetCommand(commandName);

            switch (command.EquipmentFlg)
            {
                // Both the parameter object and its nullable EquipmentId are required. The ID is
                // passed unchanged, together with the command name and QueryParameter.
                case EquipmentFlg.USE_EQUIPMENT:        // Hime,PreviewMONのQueryは機材IDを指定する。
                {
                    if (queryCommandParameter != null)
                    {
                        if (queryCommandParameter.EquipmentId != null)
                        {
                            return EquipmentManager.Instance.QueryCommand(queryCommandParameter.EquipmentId.Value, commandName, queryCommandParameter.QueryParameter);
                        }
                        else
                        {
                            throw new ArgumentNullException("queryCommandParameter.EquipmentId");
                        }
                    }
                    else
                    {
                        throw new ArgumentNullException("queryCommandParameter");
                    }
                }
                case EquipmentFlg.USE_PARENT_EQUIPMENT: // IrisLiteのQueryは親機材の機材IDを指定する。
                {
                    if (queryCommandParameter != null)
                    {
                        if (queryCommandParameter.EquipmentId != null)
                        {
                            // The given ID is first mapped to its parent equipment's ID, and the
                            // query goes to that parent. For example, a child whose parent is 3
                            // has its query issued on 3.
                            int parentId = EquipmentManager.GetParentEquipmentId(queryCommandParameter.EquipmentId.Value);
                            return EquipmentManager.Instance.QueryCommand(parentId, commandName, queryCommandParameter.QueryParameter);
                        }
                        else
                        {
                            throw new ArgumentNullException("queryCommandParameter.EquipmentId");
                        }
                    }
                    else
                    {
                        throw new ArgumentNullException("queryCommandParameter");
                    }
                }
                // NOT_USE_EQUIPMENT lands here. The parameter is ignored even when null, and a
                // fresh command object from the CommandType is returned with status Ok and a null
                // third argument.
                default:
                {
                    ICommand iCommand = command.CommandType.NewCommand();
                    return new CommandInfo(CommandStatus.Ok, iCommand, null);
                }
            }
        }

        /// <summary>
        /// コマンドカテゴリリスト取得。
        /// </summary>
        /// <returns>コマンドカテゴリリスト</returns>
        public Collection<CommandCategory> GetCommandCategoryList()
        {
            // Builds new CommandCategory objects from the category names on every call, so
            // changing the returned collection does not affect the manager.
            Collection<CommandCategory> commandCategoryList = new Collection<CommandCategory>();
            // コマンドカテゴリの列挙
            foreach (string categoryName in _commandCategories.Keys)
            {
                CommandCategory commandCategory = new CommandCategory(categoryName);
                commandCategoryList.Add(commandCategory);
            }
            return commandCategoryList;
        }

        /// <summary>
        /// コマンドリストを取得する。
        /// </summary>
        /// <param name="commandCategoryName">コマンドカテゴリ名</param>
        /// <returns>コマンドリスト</returns>
        public Collection<string> GetCommandList(String commandCategoryName)
        {
            if (commandCategoryName != null)
            {
                if (_commandCategories.ContainsKey(commandCategoryName))
                {
                    // Returns the stored collection itself, so a caller that adds or removes names
                    // changes what later calls return.
                    Collection<string> commandList = _commandCategories[commandCategoryName];
                    return commandList;
                }
                else
                {
                    throw new ArgumentException("コマンドカテゴリ名:" + commandCategoryName + "は登録されていない");
                }
            }
            else
            {
                throw new ArgumentNullException("commandCategoryName");
            }
        }

        /// <summary>
        /// コマンド名に対応したカテゴリ名を取得する。
        /// </summary>
        /// <param name="commandName">コマンド名</param>
        /// <returns>カテゴリ名</returns>
        public string GetCategoryName(string commandName)
        {
            if (commandName != null)
            {
                if (_commands.ContainsKey(commandName))
                {
                    // Applies the same null and unknown-name checks as GetCommand, but returns
                    // only the category name recorded at load time.
                    return _commands[commandName].CategoryName;
                }
                else
                {
                    throw new ArgumentException("コマンド名:" + commandName + "は登録されていない");
                }
            }
            else
            {
                throw new ArgumentNullException("commandName");
            }
        }

        /// <summary>
        /// コマンドを取得する。
        /// </summary>
        /// <param name="commandName">コマンド名</param>
        /// <returns>コマンド</returns>
        private CommandItem GetCommand(string commandName)
        {
            if (commandName != null)
            {
                if (_commands.ContainsKey(commandName))
                {
                    return _commands[commandName];
                }
                else
                {
                    throw new ArgumentException("コマンド名:" + commandName + "は登録されていない");
                }
            }
            else
            {
                throw new ArgumentNullException("commandName");
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// インスタンスを取得する。
        /// </summary>
        public static CommandManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops a thread that waited on the lock from loading a second
                // time. If the constructor throws, the field stays null and the next access
                // retries the load.
                if (_commandManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_commandManager == null)
                        {
                            _commandManager = new CommandManager();
                        }
                    }
                }
                return _commandManager;
            }
        }

        /// <summary>
        /// XML定義ファイルパス名を取得、設定する。
        /// </summary>
        public static string XmlPathName
        {
            set
            {
                // Affects only later Load calls. An instance that already exists keeps its data
                // until Load runs again.
                _fileName = value;
            }
            get
            {
                return _fileName;
            }
        }
        #endregion

    }
}
