-- Seed of the SQL Server stand-in (SQLite syntax): the tables and columns that the project's own
-- statements read, and the login the stand-in accepts.

create table _login (username text, password text, dbname text);
insert into _login values ('bradavex', 'geheim', 'MENTION');

-- Tenants.
create table fimand (fmmankey integer, fmkname text);
insert into fimand values (1, 'Muster GmbH   ');
insert into fimand values (2, 'Beispiel AG');

-- Settings rows: vwid at position 2, the value at position 4 ("select *" reads them by position).
create table vewws (vwmankey integer, vwarray text, vwid integer, vwbez text, vwvalue text not null);
insert into vewws values (1, '_ve', 1933, 'ITscope URL', 'http://127.0.0.1:18080/itscope/2.0/');
insert into vewws values (1, '_ve', 1934, 'ITscope API-Key', 'itscope-key-muster');
insert into vewws values (1, '_ve', 1735, 'Icecat aktiv', '1');
insert into vewws values (1, '_ve', 1736, 'Icecat URL', ' http://127.0.0.1:18080/icecat/xml ');
insert into vewws values (1, '_ve', 1737, 'Icecat Benutzer', 'icecat-muster');
insert into vewws values (1, '_ve', 1738, 'Icecat Passwort', 'icecat-geheim');
insert into vewws values (2, '_ve', 1933, 'ITscope URL', 'http://127.0.0.1:18080/itscope/2.0/');
insert into vewws values (2, '_ve', 1934, 'ITscope API-Key', 'itscope-key-beispiel');
insert into vewws values (2, '_ve', 1735, 'Icecat aktiv', '0');
insert into vewws values (0, '_ve', 1458, 'COP URL', 'http://127.0.0.1:18080/cop');

create table VEGLOBAL (VGKEY text, VG1 integer);
insert into VEGLOBAL values ('G01', 0);

-- Business areas (WPF TabGesBerWindow).
create table KOGESBER (KOGMANKEY integer, KOGKENN integer, KOGTEXT text);
insert into KOGESBER values (0, 10, 'Handel');
insert into KOGESBER values (0, 20, 'Service');
insert into KOGESBER values (0, 30, 'Reparatur');
insert into KOGESBER values (1, 40, 'Nur Mandant 1');
