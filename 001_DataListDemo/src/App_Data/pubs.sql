-- pubs catalog for the SQL Server stand-in (stubs/SqlServer.cs): the authors table and five rows.
create table [authors] (
    au_id varchar(11) primary key,
    au_lname varchar(40) not null,
    au_fname varchar(20) not null,
    phone char(12) not null default 'UNKNOWN',
    address varchar(40),
    city varchar(20),
    state char(2),
    zip char(5),
    contract bit not null
);
insert into [authors] values ('172-32-1176', 'White', 'Johnson', '408 496-7223', '10932 Bigge Rd.', 'Menlo Park', 'CA', '94025', 1);
insert into [authors] values ('213-46-8915', 'Green', 'Marjorie', '415 986-7020', '309 63rd St. #411', 'Oakland', 'CA', '94618', 1);
insert into [authors] values ('238-95-7766', 'Carson', 'Cheryl', '415 548-7723', '589 Darwin Ln.', 'Berkeley', 'CA', '94705', 1);
insert into [authors] values ('267-41-2394', 'O''Leary', 'Michael', '408 286-2428', '22 Cleveland Av. #14', 'San Jose', 'CA', '95128', 1);
insert into [authors] values ('274-80-9391', 'Straight', 'Dean', '415 834-2919', '5420 College Av.', 'Oakland', 'CA', '94609', 1);
