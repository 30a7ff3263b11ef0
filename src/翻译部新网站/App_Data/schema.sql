create table Class(ClassId integer primary key autoincrement, ClassName text, Parentid integer, Typeid integer, Orderid integer);
create table News(Id integer primary key autoincrement, ClassId integer, Title text, Content text, Summary text, Author text, Adddate datetime, Flag integer);
create table Users(UserId integer primary key autoincrement, Username text, Passwords text, Lastlogin datetime);
