-- 会员管理数据库建库脚本（SQLite）
-- 同一事物只有一张表；程序中的其他名称是这张表上的视图，
-- 只有程序通过该名称写入时才带 INSTEAD OF 触发器。日期时间以 yyyy-MM-dd HH:mm:ss 文本保存。

-- 门店
CREATE TABLE Shop (ID INTEGER PRIMARY KEY, ShopName TEXT, IsDel INT DEFAULT 0);

-- 操作员 / 商家
CREATE TABLE SysMaster (MasterID INTEGER PRIMARY KEY, Account TEXT, Password TEXT, MasterName TEXT,
  CompName TEXT, Abbreviate TEXT, WebSite TEXT, EMAIL TEXT, ShopID INT DEFAULT 1, IsSuper INT DEFAULT 0,
  RoleID INT DEFAULT 0, Sex TEXT, Mobile TEXT, Authority TEXT, LastLoginTime TEXT, CreateTime TEXT);
CREATE VIEW Employee AS SELECT MasterID AS ID, MasterName AS Name FROM SysMaster;
CREATE VIEW JG_Staff AS SELECT MasterID AS ID, MasterName AS Name FROM SysMaster;

-- 系统参数（登录时读入 AppParameter）
CREATE TABLE AppParameter (CustomKey TEXT DEFAULT '', EnableConsumePwd INT DEFAULT 0, EnableClearSysLog INT DEFAULT 0,
  ClearBefore INT DEFAULT 30, EnableAutoBackup INT DEFAULT 0, BackupPath TEXT DEFAULT '', EnableAutoUpgrade INT DEFAULT 0,
  UpgradeBy TEXT DEFAULT 'UpgradeBySpendMoney', RechargeGetPoint DECIMAL DEFAULT 0, TicketHeader TEXT DEFAULT '', TicketFooter TEXT DEFAULT '');
CREATE TABLE SysConfig (SysName TEXT, SysAddress TEXT, ShopTel TEXT, ShopFax TEXT);
CREATE TABLE UserConfig (GatherNo TEXT, WXDefaultMzBlbz INT DEFAULT 0, WXDefaultMzYhfs INT DEFAULT 0, WXTcbl SMALLINT DEFAULT 0,
  WXMzxzPrice BOOLEAN DEFAULT 0, MzxzPriceLimit TEXT, WXMzxzAllow BOOLEAN DEFAULT 0, MzxzDefaultPriceType INT DEFAULT 1,
  GlobalMakeNumCount DECIMAL DEFAULT 0, CurHyzhkhyBegintime TEXT, CurHyzhkhyEndtime TEXT);

-- 系统日志
CREATE TABLE SysLog (ID INTEGER PRIMARY KEY, MasterID INT, KeyWord TEXT, Content TEXT, ShopID INT, CreateTime TEXT);
CREATE VIEW sys_log AS SELECT l.ID, l.Content AS Center, l.CreateTime AS Time, l.CreateTime, l.CreateTime AS PerformTime,
  l.KeyWord AS Remark, l.KeyWord AS Class, '' AS ComputerName, m.Account AS LoginName, m.MasterName AS UserName, '' AS IP
  FROM SysLog l LEFT JOIN SysMaster m ON l.MasterID = m.MasterID;

-- 权限菜单树（cid 为菜单编号）
CREATE TABLE line (cid INTEGER PRIMARY KEY, pid INT, position TEXT, model TEXT, FidEnum INT DEFAULT 0);

-- 会员等级
CREATE TABLE MemberLevel (Tid INTEGER PRIMARY KEY, LevelName TEXT, LevelPoint DECIMAL DEFAULT 0, LevelMoney DECIMAL DEFAULT 0,
  GetPoint DECIMAL DEFAULT 0, Discount DECIMAL DEFAULT 1, AllowAuto INT DEFAULT 0, IsSystem INT DEFAULT 0, IsDel INT DEFAULT 0,
  SpendType INT DEFAULT 0, Depreciate TEXT DEFAULT '', CreateTime TEXT);
CREATE VIEW T_MemberLevel AS SELECT Tid AS LevelID, LevelName, LevelPoint AS Point, LevelMoney AS SpendMoney, IsSystem FROM MemberLevel;
CREATE VIEW JG_MemberLevel AS SELECT Tid AS ID, LevelName AS Caption, Discount, GetPoint AS PointScale, SpendType, Depreciate FROM MemberLevel;

-- 会员状态
CREATE TABLE MemberState (State INTEGER PRIMARY KEY, StateName TEXT);

-- 会员自定义字段（Field 为会员表中的列 Field1、Field2…）
CREATE TABLE CustomField (ID INTEGER PRIMARY KEY, FieldName TEXT, Field TEXT, FieldType TEXT, [IsNull] INT DEFAULT 1,
  Remark TEXT DEFAULT '', Type INT DEFAULT 0, OrderID INT DEFAULT 0);
CREATE VIEW Tlookup AS SELECT ID, Field AS DescriptionCode, FieldName AS DescriptionValue, CAST(1 AS BOOLEAN) AS IsDisplay,
  Type, CAST(0 AS BOOLEAN) AS IsDel FROM CustomField;
-- 导入会员时各自定义字段的规则（Field 为导入表中的列名，即字段的显示名称）
CREATE VIEW CardRules AS SELECT FieldName AS Field, CASE [IsNull] WHEN 0 THEN '是' ELSE '否' END AS Required, FieldName AS FieldDesc,
  FieldType, Remark FROM CustomField WHERE Type = 0;

-- 会员（余额 RemainingSum、当前积分 Point、状态 Status、介绍人 RootID、密码 Secret、限期 IsExpiry）
CREATE TABLE Member (MemberID INTEGER PRIMARY KEY, CardID TEXT DEFAULT '', Name TEXT, Sex TEXT, Birthday TEXT, Tel TEXT,
  Mobile TEXT, QQ TEXT, Address TEXT, PaperType TEXT, PaperNumber TEXT, ExpiryDate TEXT, IsExpiry INT DEFAULT 0,
  RemainingSum DECIMAL DEFAULT 0, VipBalance DECIMAL DEFAULT 0, Point DECIMAL DEFAULT 0, LastPoint DECIMAL DEFAULT 0,
  TotalMoney DECIMAL DEFAULT 0, TotalPoint DECIMAL DEFAULT 0, TotalRecharge DECIMAL DEFAULT 0, CommSopPoint DECIMAL DEFAULT 0,
  OwnSopPoint DECIMAL DEFAULT 0, CardFee DECIMAL DEFAULT 0, Status SMALLINT DEFAULT 0, RootID SMALLINT DEFAULT 0,
  LevelID SMALLINT DEFAULT 1, MasterID SMALLINT DEFAULT 0, ShopID SMALLINT DEFAULT 1, StaffID SMALLINT DEFAULT 0,
  Secret TEXT DEFAULT '', InfoFrom TEXT DEFAULT '', Photo TEXT DEFAULT '', Remark TEXT DEFAULT '', Activate INT DEFAULT 0,
  IsDel SMALLINT DEFAULT 0, OpenTime TEXT, CreateTime TEXT);
-- 写入时没有卡号的会员以其 MemberID 为卡号
CREATE TRIGGER Member_CardID AFTER INSERT ON Member WHEN IFNULL(NEW.CardID, '') = '' BEGIN
  UPDATE Member SET CardID = printf('%06d', NEW.MemberID) WHERE MemberID = NEW.MemberID;
END;
CREATE VIEW JG_Member AS SELECT MemberID AS ID, CardID, Name, Birthday AS Birth, LevelID, Mobile,
  CASE WHEN IsExpiry = 1 THEN 'False' ELSE 'True' END AS IsForever, IsDel, MasterID, RemainingSum AS Money, Secret AS Password,
  InfoFrom, ExpiryDate AS PastTime, Photo, Point, RootID AS RefererID,
  CASE Sex WHEN '1' THEN '男' WHEN '0' THEN '女' ELSE Sex END AS Sex, ShopID, StaffID, Status AS State, TotalMoney,
  TotalPoint, OpenTime, CardFee FROM Member;
CREATE VIEW ViewMember AS SELECT MemberID AS ID, MemberID, CardID, Name AS MemberName, Mobile AS MobilePhone, Sex,
  Birthday AS BirthDay, LevelID AS MemberLevelId, Status AS State, RemainingSum AS Balance, Point, Remark FROM Member WHERE IsDel = 0;
CREATE VIEW T_Member_Info AS SELECT MemberID, CardID AS Code, RemainingSum AS BalanceAccount, VipBalance AS VipBalanceAccount, Point
  FROM Member;
CREATE TRIGGER T_Member_Info_Update INSTEAD OF UPDATE ON T_Member_Info BEGIN
  UPDATE Member SET RemainingSum = NEW.BalanceAccount, VipBalance = NEW.VipBalanceAccount, Point = NEW.Point,
    TotalRecharge = TotalRecharge + NEW.BalanceAccount - OLD.BalanceAccount,
    TotalPoint = TotalPoint + MAX(NEW.Point - OLD.Point, 0)
  WHERE MemberID = OLD.MemberID;
END;
CREATE VIEW CRD_Member AS SELECT MemberID, RemainingSum AS Balance, Point FROM Member;
CREATE TRIGGER CRD_Member_Update INSTEAD OF UPDATE ON CRD_Member BEGIN
  UPDATE Member SET RemainingSum = NEW.Balance, Point = NEW.Point WHERE MemberID = OLD.MemberID;
END;
CREATE VIEW CustomerInfo AS SELECT MemberID AS ID, Point, LastPoint FROM Member;
CREATE TRIGGER CustomerInfo_Update INSTEAD OF UPDATE ON CustomerInfo BEGIN
  UPDATE Member SET Point = NEW.Point, LastPoint = NEW.LastPoint WHERE MemberID = OLD.ID;
END;
CREATE VIEW tb_MemberInfo AS SELECT MemberID AS MemCardNo, CardID AS cardid FROM Member;

-- 导入失败的会员
CREATE TABLE MemberImportFail (ID INTEGER PRIMARY KEY, Name TEXT, Sex TEXT, Birthday TEXT, Tel TEXT, Mobile TEXT, QQ TEXT,
  ExpiryDate TEXT, RemainingSum TEXT, TotalMoney TEXT, TotalPoint TEXT, TotalRecharge TEXT, CreateTime TEXT, Status TEXT,
  RootID TEXT, LevelID TEXT, FailReason TEXT);

-- 充值记录
CREATE TABLE T_Member_Recharge (ID INTEGER PRIMARY KEY, SheetCode TEXT, MemberID INT, SAmount DECIMAL DEFAULT 0,
  PAmount DECIMAL DEFAULT 0, Remark1 TEXT, Originator TEXT, CreateDate TEXT, Status INT DEFAULT 1, ShopID INT,
  EmployeeID TEXT, GivePoint DECIMAL DEFAULT 0);
-- 会员交易（类型 2 为充值），列名也以报表显示的中文名给出
CREATE VIEW tb_MemberTransactions AS SELECT r.ID AS AutoId, r.MemberID AS MemCardno, r.SAmount + r.PAmount AS TotalMoney,
  r.SAmount AS RealMoney, r.CreateDate AS AccountDate, r.CreateDate AS AddMoneyDate, m.MasterName AS OperUserName,
  '' AS CashierDesk, s.ShopName AS BranchName, r.Remark1 AS Remark, 2 AS 类型,
  c.CardID AS 卡号, r.SAmount + r.PAmount AS 充值金额, r.SAmount AS 金额, r.CreateDate AS 账期, r.CreateDate AS 充值时间,
  m.MasterName AS 操作员, '' AS 充值柜台, s.ShopName AS 充值门店编码, r.Remark1 AS 备注
  FROM T_Member_Recharge r LEFT JOIN SysMaster m ON r.Originator = m.MasterID LEFT JOIN Shop s ON r.ShopID = s.ID
  LEFT JOIN Member c ON r.MemberID = c.MemberID;

-- 积分变动记录
CREATE TABLE T_Member_Point (ID INTEGER PRIMARY KEY, MemberID INT, Amount DECIMAL, ActionType TEXT, Balance DECIMAL,
  Remark TEXT, ShopID INT, CreateDate TEXT, EmployeeID INT DEFAULT 0);
CREATE VIEW crd_point_log AS SELECT ID, MemberID, Amount AS PointChanged, Balance, ActionType AS PointLogType, Remark, ShopID,
  CreateDate AS CreateTime FROM T_Member_Point;
CREATE TRIGGER crd_point_log_Insert INSTEAD OF INSERT ON crd_point_log BEGIN
  INSERT INTO T_Member_Point (MemberID, Amount, ActionType, Balance, Remark, ShopID, CreateDate)
  VALUES (NEW.MemberID, NEW.PointChanged, NEW.PointLogType, NEW.Balance, NEW.Remark, NEW.ShopID, NEW.CreateTime);
END;
CREATE VIEW CustomerPointLog AS SELECT ID, MemberID AS CustomerID, Amount AS PointChange, Balance AS Point, ActionType AS Type,
  Remark AS Content, ShopID, CreateDate AS CreateTime FROM T_Member_Point;
CREATE TRIGGER CustomerPointLog_Insert INSTEAD OF INSERT ON CustomerPointLog BEGIN
  INSERT INTO T_Member_Point (MemberID, Amount, ActionType, Balance, Remark, ShopID, CreateDate)
  VALUES (NEW.CustomerID, NEW.PointChange, NEW.Type, NEW.Point, NEW.Content, NEW.ShopID, NEW.CreateTime);
END;

-- 余额/积分调整记录
CREATE TABLE CRD_AmountLog (ID INTEGER PRIMARY KEY, MemberID INT, Amount DECIMAL, AmountType INT, AmountChangeType INT,
  ManagerID INT, Remark TEXT, CreateTime TEXT, MasterID INT, ShopID INT);

-- 消费记录
CREATE TABLE Admin_Consume (ConsumeLogID INTEGER PRIMARY KEY, MemberID INT, CustomerID TEXT, CustomerName TEXT,
  ConsumeMoney DECIMAL DEFAULT 0, RealPay DECIMAL DEFAULT 0, KeepTheChange DECIMAL DEFAULT 0, GetPoint DECIMAL DEFAULT 0,
  DailyConsumeCount INT DEFAULT 0, DailyConsumeMoney DECIMAL DEFAULT 0, DailyBalance DECIMAL DEFAULT 0,
  BeforeConsumeMoney DECIMAL DEFAULT 0, AfterConsumeMoney DECIMAL DEFAULT 0, OperateAdmin TEXT, Remark TEXT,
  ShopID INT, ConsumeDate TEXT);
CREATE VIEW View_T_Member_ConsumeRecord AS SELECT * FROM Admin_Consume;

-- 礼品与兑换
CREATE TABLE Gift (ID INTEGER PRIMARY KEY, GiftName TEXT, GiftCode TEXT, Point DECIMAL DEFAULT 0, Number INT DEFAULT 0,
  OutNumber INT DEFAULT 0, LinkMan TEXT, LinkTel TEXT, Photo TEXT, ShopID INT DEFAULT 1, IsDel INT DEFAULT 0, CreateTime TEXT,
  ConvertInteger DECIMAL GENERATED ALWAYS AS (Point) VIRTUAL);
CREATE TABLE CustomerGiftGet (ID INTEGER PRIMARY KEY, CustomerID INT, GiftID INT, GiftName TEXT, Number INT, Point DECIMAL,
  MasterID INT, CreateTime TEXT, ShopID INT);
CREATE TABLE GoodsClass (ID INTEGER PRIMARY KEY, GoodsClassCode TEXT, GoodsClassName TEXT, IsDel INT DEFAULT 0);

-- 短信
CREATE TABLE SmsTemplet (Id INTEGER PRIMARY KEY, TempletType SMALLINT DEFAULT 1, TempletKey TEXT DEFAULT '', TempletName TEXT,
  TempletContent TEXT, IsStart INT DEFAULT 1, CreateTime TEXT);
CREATE VIEW webt_sms_templet AS SELECT Id AS id, TempletName AS title, TempletContent AS content, IsStart AS isstart FROM SmsTemplet;
CREATE TABLE SmsLog (ID INTEGER PRIMARY KEY, MemberID INT, Mobiles TEXT, SmsContent TEXT, NumForSend INT, MasterID INT,
  Remark TEXT, ActionType TEXT, CreateTime INT, SmsLogType TEXT);
-- 通配符：短信中的 {#Key} 换成会员表的 ColumnName 列
CREATE TABLE SysWildcard (ID INTEGER PRIMARY KEY, WildKey TEXT, ColumnName TEXT, Alias TEXT, Remark TEXT,
  ParentColumnName TEXT DEFAULT 'BD_HYXX', ReplaceType INT DEFAULT 0, IsDel INT DEFAULT 0);
CREATE VIEW MBBL AS SELECT WildKey AS ColumnName, Alias AS ColumnNameAlias, '{#' || WildKey || '}' AS Symbol, Remark AS Description,
  ParentColumnName FROM SysWildcard WHERE IsDel = 0;
CREATE VIEW TB_SysWildcard AS SELECT '{#' || WildKey || '}' AS ReplaceStr, ColumnName AS ReplaceValue, Remark, IsDel, ReplaceType
  FROM SysWildcard;
-- 非会员短信要去掉的会员变量 {#Key}
CREATE VIEW webt_field_setting AS SELECT '#' || WildKey AS OptionKey, 2 AS FieldKind FROM SysWildcard WHERE IsDel = 0;
CREATE VIEW SmsMemberMapping AS SELECT WildKey AS Msg_Key, ColumnName AS Msg_Value FROM SysWildcard WHERE IsDel = 0;

-- 初始数据：门店、登录用操作员（admin/admin）、系统会员等级、单行配置、会员状态、通配符、权限菜单（与 FormMain 的菜单编号一致）
INSERT INTO Shop (ID, ShopName) VALUES (1, '本店');
INSERT INTO SysMaster (MasterID, Account, Password, MasterName, ShopID, IsSuper, RoleID, Sex, Authority, CreateTime)
  VALUES (1, 'admin', '7A57A5A743894A0E', '总管理平台', 1, 1, 0, '1', '', '2024-01-01 00:00:00');
INSERT INTO AppParameter DEFAULT VALUES;
INSERT INTO SysConfig (SysName, SysAddress, ShopTel, ShopFax) VALUES ('', '', '', '');
INSERT INTO UserConfig (GatherNo, MzxzPriceLimit, CurHyzhkhyBegintime, CurHyzhkhyEndtime) VALUES ('', '', '', '');
INSERT INTO MemberLevel (Tid, LevelName, Discount, IsSystem, CreateTime) VALUES (1, '普通会员', 1, 1, '2024-01-01 00:00:00');
INSERT INTO MemberState (State, StateName) VALUES (0, '正常'), (1, '未售'), (2, '过期'), (3, '挂失');
INSERT INTO SysWildcard (WildKey, ColumnName, Alias, Remark) VALUES
  ('姓名', 'Name', '会员姓名', '会员的姓名'), ('卡号', 'CardID', '会员卡号', '会员的卡号'),
  ('手机', 'Mobile', '手机号码', '会员的手机号码'), ('余额', 'RemainingSum', '卡内余额', '会员卡的余额'),
  ('积分', 'Point', '当前积分', '会员的当前积分'), ('发送时间', 'CreateTime', '发送时间', '短信的发送时间');
INSERT INTO line (cid, pid, position, model) VALUES
  (1, -1, '会员管理', 'menu'), (101, 1, '会员等级', 'menu'), (102, 1, '会员自定义字段', 'menu'), (103, 1, '会员充值记录', 'menu'),
  (104, 1, '会员充值', 'menu'), (105, 1, '调整余额积分', 'menu'), (106, 1, '修改会员资料', 'menu'), (107, 1, '导入会员', 'menu'),
  (2, -1, '消费管理', 'menu'), (201, 2, '快捷消费', 'menu'), (202, 2, '消费记录', 'menu'),
  (3, -1, '礼品管理', 'menu'), (301, 3, '礼品列表', 'menu'), (302, 3, '礼品兑换', 'menu'), (303, 3, '礼品兑换记录', 'menu'),
  (4, -1, '报表查询', 'menu'), (401, 4, '会员充值交易', 'menu'), (402, 4, '系统日志', 'menu'), (403, 4, '营业流水', 'menu'),
  (5, -1, '系统设置', 'menu'), (501, 5, '系统配置', 'menu'), (502, 5, '商家管理', 'menu'), (503, 5, '权限列表', 'menu'),
  (6, -1, '短信管理', 'menu'), (601, 6, '发送短信', 'menu'), (602, 6, '添加短信模板', 'menu'), (603, 6, '修改短信模板', 'menu'),
  (604, 6, '通配符说明', 'menu');
