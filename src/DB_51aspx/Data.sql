-- 网站数据库：启动时若无 Data.mdb，即用 sqlite3 由本文件生成
CREATE TABLE BigClass (BigClassID INTEGER PRIMARY KEY AUTOINCREMENT, BigClassName TEXT, BigClassURL TEXT);
CREATE TABLE News (ID INTEGER PRIMARY KEY AUTOINCREMENT, BigClassID INTEGER, Title TEXT, Content TEXT, Author TEXT, AddTime DATETIME, ReadCishu INTEGER);
CREATE TABLE Users (ID INTEGER PRIMARY KEY AUTOINCREMENT, Account TEXT, Password TEXT);
INSERT INTO BigClass (BigClassID, BigClassName, BigClassURL) VALUES
 (4, '通知公告', 'CNews.aspx?classid=4'), (7, '新闻动态', 'CNews.aspx?classid=7'), (10, '政策研究', 'CPolicies.aspx'),
 (19, '专题一', 'ztList.aspx?ClassId=19'), (20, '专题二', 'ztList.aspx?ClassId=20'),
 (21, '专题三', 'ztList.aspx?ClassId=21'), (22, '专题四', 'ztList.aspx?ClassId=22');
-- 管理员 admin，密码 admin（Utility.StrManage.md5）
INSERT INTO Users (Account, Password) VALUES ('admin', '21232F297A57A5A743894A0E4A801FC3');
