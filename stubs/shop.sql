/* Stand-in for the shop's working database, for isql-fb: the warehouses (SUBOBJ), the goods and
   their stock per warehouse, and the selectable procedure GET_STOCK_BY_BARCODE that the kiosk
   calls. An unknown barcode gives no row. */
create table SUBOBJ (
  SUB_ID integer not null primary key,
  SUB_NAME varchar(60),
  SUBCODE varchar(10),
  DELETED char(1)
);

create table GOODS (
  BARCODE varchar(30) not null primary key,
  NAME varchar(100),
  SELL_PRICE numeric(15, 2),
  V_SIGN varchar(5),
  M_UNIT varchar(10),
  SHOW_STOCK_PRICE smallint,
  STOK_PRICE numeric(15, 2),
  SELL_QUANT numeric(15, 3)
);

create table STOCK (
  BARCODE varchar(30) not null,
  SUB_ID integer not null,
  QUANT numeric(15, 3),
  primary key (BARCODE, SUB_ID)
);

set term ^ ;
create procedure GET_STOCK_BY_BARCODE (BARCODE varchar(30), SUB_ID integer)
returns (NAME varchar(100), SELL_PRICE numeric(15, 2), V_SIGN varchar(5), STOCK_QUANT numeric(15, 3),
         M_UNIT varchar(10), SHOW_STOCK_PRICE smallint, STOK_PRICE numeric(15, 2), SELL_QUANT numeric(15, 3))
as
begin
  for select g.NAME, g.SELL_PRICE, g.V_SIGN, coalesce(s.QUANT, 0), g.M_UNIT, g.SHOW_STOCK_PRICE,
             g.STOK_PRICE, g.SELL_QUANT
      from GOODS g left join STOCK s on s.BARCODE = g.BARCODE and s.SUB_ID = :SUB_ID
      where g.BARCODE = :BARCODE
      into :NAME, :SELL_PRICE, :V_SIGN, :STOCK_QUANT, :M_UNIT, :SHOW_STOCK_PRICE, :STOK_PRICE, :SELL_QUANT
  do suspend;
end^
set term ; ^

insert into SUBOBJ values (1, 'Магазин Център', '01', null);
insert into SUBOBJ values (2, 'Склад Запад', '02', 'N');
insert into SUBOBJ values (3, 'Стар склад', '03', 'Y');

insert into GOODS values ('3800001000014', 'Хляб Добруджа', 1.20, 'лв.', 'бр.', 0, null, null);
insert into GOODS values ('3800001000021', 'Сирене краве', 5.85, 'лв.', 'кг', 1, 13.00, 0.450);
insert into GOODS values ('3800001000038', 'Кисело мляко', 1.10, 'лв.', 'бр.', 0, null, null);

insert into STOCK values ('3800001000014', 1, 25);
insert into STOCK values ('3800001000014', 2, 100);
insert into STOCK values ('3800001000021', 1, 7.5);
commit;
