/* Stand-in for the shop's login database (Login.gdb), for isql-fb: the table OBJECTS that lists
   the working databases. It lists the working database Shop.fdb that lies beside it. */
create table OBJECTS (
  CODE integer not null primary key,
  NAME varchar(60),
  PATH varchar(250)
);

insert into OBJECTS (CODE, NAME, PATH)
  values (1, 'Магазин', replace(rdb$get_context('SYSTEM', 'DB_NAME'), 'Login.gdb', 'Shop.fdb'));
commit;
