-- shoping catalog for the SQL Server stand-in (stubs/SqlServer.cs): the book shop's tables and seed rows.
create table [product] (id integer primary key, name nvarchar(50), price int, imageUrl nvarchar(100), contents ntext, CreateDate datetime, className nvarchar(50));
create table [classes] (id integer primary key, name nvarchar(50), parentId int, content nvarchar(50));
create table [order] (id integer primary key, number nvarchar(50), userId int, price int, count int, datetimes datetime, state nvarchar(20));
create table [orderList] (id integer primary key, orderId int, productId int, count int);
create table [User] (id integer primary key, Username nvarchar(50), Password nvarchar(50), Email nvarchar(50), TelePhone nvarchar(50), Address nvarchar(100), Postcode nvarchar(20), CreateDate datetime, name nvarchar(50));
create table [manager] (id integer primary key, managerName nvarchar(50), password nvarchar(50));
create table [links] (id integer primary key, name nvarchar(50), links nvarchar(200));

insert into [manager] (managerName, password) values ('admin', 'admin');
insert into [User] (Username, Password, Email, TelePhone, Address, Postcode, CreateDate, name)
    values ('zhangsan', '123456', 'zhangsan@example.com', '13800000000', '北京市海淀区', '100084', '2024-01-05 09:00:00', '张三');
insert into [classes] (name, parentId, content) values ('图书', 0, '一级分类');
insert into [classes] (name, parentId, content) values ('计算机', 1, '一级分类');
insert into [classes] (name, parentId, content) values ('文学', 1, '一级分类');
insert into [classes] (name, parentId, content) values ('程序设计', 2, '二级分类');
insert into [classes] (name, parentId, content) values ('数据库', 2, '二级分类');
insert into [classes] (name, parentId, content) values ('小说', 3, '二级分类');
insert into [classes] (name, parentId, content) values ('诗歌', 3, '二级分类');
insert into [product] (name, price, imageUrl, contents, CreateDate, className) values ('C#程序设计', 45, '0', '从零开始学C#。', '2024-03-01 10:00:00', '程序设计');
insert into [product] (name, price, imageUrl, contents, CreateDate, className) values ('ASP.NET网站开发', 52, '0', 'Web Forms入门。', '2024-03-02 10:00:00', '程序设计');
insert into [product] (name, price, imageUrl, contents, CreateDate, className) values ('数据结构', 38, '0', '线性表、树和图。', '2024-03-03 10:00:00', '程序设计');
insert into [product] (name, price, imageUrl, contents, CreateDate, className) values ('SQL Server教程', 40, '0', '查询与设计。', '2024-03-04 10:00:00', '数据库');
insert into [product] (name, price, imageUrl, contents, CreateDate, className) values ('数据库原理', 36, '0', '关系模型。', '2024-03-05 10:00:00', '数据库');
insert into [product] (name, price, imageUrl, contents, CreateDate, className) values ('红楼梦', 60, '0', '古典小说。', '2024-03-06 10:00:00', '小说');
insert into [product] (name, price, imageUrl, contents, CreateDate, className) values ('三国演义', 55, '0', '古典小说。', '2024-03-07 10:00:00', '小说');
insert into [product] (name, price, imageUrl, contents, CreateDate, className) values ('西游记', 50, '0', '古典小说。', '2024-03-08 10:00:00', '小说');
insert into [links] (name, links) values ('出版社', 'http://publisher.example.com/');
insert into [links] (name, links) values ('读书网', 'http://books.example.com/');
