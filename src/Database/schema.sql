-- EVSARA schema for PostgreSQL. Lower-case names; b_* flags integer; amounts numeric(12,2); dates timestamp (T-SQL `datetime + days` via the operator below); mut_usr/ins_usr = benutzer.benutzer_nr; mut_dat = optimistic-locking column.

create schema if not exists dbo;

-- T-SQL functions that PostgreSQL lacks, under the same names
create function isnull(anycompatible, anycompatible) returns anycompatible
  language sql immutable as $$ select coalesce($1, $2) $$;
create function getdate() returns timestamp
  language sql stable as $$ select localtimestamp(3) $$;
create function year(timestamp) returns integer
  language sql immutable as $$ select extract(year from $1)::integer $$;
create function timestamp_plus_days(timestamp, integer) returns timestamp
  language sql immutable as $$ select $1 + make_interval(days => $2) $$;
create operator + (leftarg = timestamp, rightarg = integer, function = timestamp_plus_days);
-- T-SQL string concatenation with +
create operator + (leftarg = text, rightarg = text, function = textcat);

-- framework tables: options, key generator, selections, record locks
create table db_option (
  option_name varchar(128) primary key,
  option_value varchar(4000)
);
create table key_generator (
  table_name varchar(128) primary key,
  last_key integer not null
);
create function next_key(p_table_name varchar) returns integer
  language sql as $$
  insert into key_generator (table_name, last_key) values (lower(p_table_name), 1)
  on conflict (table_name) do update set last_key = key_generator.last_key + 1
  returning last_key $$;
create table selektion (
  selektion_id integer not null,
  id0 integer,
  id1 integer,
  id2 integer
);
create table record_locking (
  table_name varchar(128) not null,
  id1 integer not null,
  id2 integer not null default 0,
  username varchar(128),
  db_username varchar(128),
  session_guid varchar(64),
  lock_dat timestamp default localtimestamp,
  primary key (table_name, id1, id2)
);

-- languages: 1 German, 2 French, 3 Italian
create table sprache (
  sprache_id integer primary key,
  code varchar(2) not null,
  bezeichnung varchar(50) not null
);
create view v_sprache as select * from sprache;

-- code tables: <code>(<code>_id, code, b_aktiv, sortierung, dat_von, dat_bis), labels <code>_bez(<code>_id, sprache_id, bezeichnung), views v_<code>, v_<code>_bez
create table geschlecht (
  geschlecht_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table geschlecht_bez (
  geschlecht_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (geschlecht_id, sprache_id)
);
create view v_geschlecht as select * from geschlecht;
create view v_geschlecht_bez as select * from geschlecht_bez;

create table zivilstand (
  zivilstand_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table zivilstand_bez (
  zivilstand_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (zivilstand_id, sprache_id)
);
create view v_zivilstand as select * from zivilstand;
create view v_zivilstand_bez as select * from zivilstand_bez;

create table getrennt (
  getrennt_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table getrennt_bez (
  getrennt_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (getrennt_id, sprache_id)
);
create view v_getrennt as select * from getrennt;
create view v_getrennt_bez as select * from getrennt_bez;

create table aufenthaltsstatus (
  aufenthaltsstatus_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp,
  b_aktiv_wbsl integer not null default 1
);
create table aufenthaltsstatus_bez (
  aufenthaltsstatus_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (aufenthaltsstatus_id, sprache_id)
);
create view v_aufenthaltsstatus as select * from aufenthaltsstatus;
create view v_aufenthaltsstatus_bez as select * from aufenthaltsstatus_bez;

create table verwandtschaftsgrad (
  verwandtschaftsgrad_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table verwandtschaftsgrad_bez (
  verwandtschaftsgrad_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (verwandtschaftsgrad_id, sprache_id)
);
create view v_verwandtschaftsgrad as select * from verwandtschaftsgrad;
create view v_verwandtschaftsgrad_bez as select * from verwandtschaftsgrad_bez;

create table land (
  land_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table land_bez (
  land_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (land_id, sprache_id)
);
create view v_land as select * from land;
create view v_land_bez as select * from land_bez;

create table kanton (
  kanton_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table kanton_bez (
  kanton_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (kanton_id, sprache_id)
);
create view v_kanton as select * from kanton;
create view v_kanton_bez as select * from kanton_bez;

create table sh_leistungsklasse (
  sh_leistungsklasse_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp,
  b_aktiv_wbsl integer not null default 0
);
create table sh_leistungsklasse_bez (
  sh_leistungsklasse_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  abkuerzung varchar(20),
  primary key (sh_leistungsklasse_id, sprache_id)
);
create view v_sh_leistungsklasse as select * from sh_leistungsklasse;
create view v_sh_leistungsklasse_bez as select * from sh_leistungsklasse_bez;

create table sh_leistungsart (
  sh_leistungsart_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp,
  sh_leistungsklasse_id integer,
  leistungsfilter_id integer
);
create table sh_leistungsart_bez (
  sh_leistungsart_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (sh_leistungsart_id, sprache_id)
);
create view v_sh_leistungsart as select * from sh_leistungsart;
create view v_sh_leistungsart_bez as select * from sh_leistungsart_bez;

create table neubezuegerrecord (
  neubezuegerrecord_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table neubezuegerrecord_bez (
  neubezuegerrecord_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (neubezuegerrecord_id, sprache_id)
);
create view v_neubezuegerrecord as select * from neubezuegerrecord;
create view v_neubezuegerrecord_bez as select * from neubezuegerrecord_bez;

create table antragsart (
  antragsart_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp,
  sh_leistungsklasse_id integer
);
create table antragsart_bez (
  antragsart_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (antragsart_id, sprache_id)
);
create view v_antragsart as select * from antragsart;
create view v_antragsart_bez as select * from antragsart_bez;

create table antwort (
  antwort_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table antwort_bez (
  antwort_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (antwort_id, sprache_id)
);
create view v_antwort as select * from antwort;
create view v_antwort_bez as select * from antwort_bez;

create table antwort1 (
  antwort1_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table antwort1_bez (
  antwort1_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (antwort1_id, sprache_id)
);
create view v_antwort1 as select * from antwort1;
create view v_antwort1_bez as select * from antwort1_bez;

create table antwort2 (
  antwort2_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table antwort2_bez (
  antwort2_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (antwort2_id, sprache_id)
);
create view v_antwort2 as select * from antwort2;
create view v_antwort2_bez as select * from antwort2_bez;

create table antwort4 (
  antwort4_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table antwort4_bez (
  antwort4_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (antwort4_id, sprache_id)
);
create view v_antwort4 as select * from antwort4;
create view v_antwort4_bez as select * from antwort4_bez;

create table ausbildung (
  ausbildung_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table ausbildung_bez (
  ausbildung_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (ausbildung_id, sprache_id)
);
create view v_ausbildung as select * from ausbildung;
create view v_ausbildung_bez as select * from ausbildung_bez;

create table beendigungsgrund (
  beendigungsgrund_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table beendigungsgrund_bez (
  beendigungsgrund_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (beendigungsgrund_id, sprache_id)
);
create view v_beendigungsgrund as select * from beendigungsgrund;
create view v_beendigungsgrund_bez as select * from beendigungsgrund_bez;

create table beruf (
  beruf_id varchar(20) primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table beruf_bez (
  beruf_id varchar(20) not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  bezeichnung_m varchar(255),
  bezeichnung_w varchar(255),
  primary key (beruf_id, sprache_id)
);
create view v_beruf as select * from beruf;
create view v_beruf_bez as select * from beruf_bez;

create table branche (
  branche_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table branche_bez (
  branche_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (branche_id, sprache_id)
);
create view v_branche as select * from branche;
create view v_branche_bez as select * from branche_bez;

create table beschaeftigungsgrad (
  beschaeftigungsgrad_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp,
  sh_leistungsklasse_id integer
);
create table beschaeftigungsgrad_bez (
  beschaeftigungsgrad_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (beschaeftigungsgrad_id, sprache_id)
);
create view v_beschaeftigungsgrad as select * from beschaeftigungsgrad;
create view v_beschaeftigungsgrad_bez as select * from beschaeftigungsgrad_bez;

create table teilzeit_grund (
  teilzeit_grund_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table teilzeit_grund_bez (
  teilzeit_grund_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (teilzeit_grund_id, sprache_id)
);
create view v_teilzeit_grund as select * from teilzeit_grund;
create view v_teilzeit_grund_bez as select * from teilzeit_grund_bez;

create table anz_arbeitslos_3j (
  anz_arbeitslos_3j_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table anz_arbeitslos_3j_bez (
  anz_arbeitslos_3j_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (anz_arbeitslos_3j_id, sprache_id)
);
create view v_anz_arbeitslos_3j as select * from anz_arbeitslos_3j;
create view v_anz_arbeitslos_3j_bez as select * from anz_arbeitslos_3j_bez;

create table erwerbsituation (
  erwerbsituation_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp,
  sh_leistungsklasse_id integer
);
create table erwerbsituation_bez (
  erwerbsituation_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (erwerbsituation_id, sprache_id)
);
create view v_erwerbsituation as select * from erwerbsituation;
create view v_erwerbsituation_bez as select * from erwerbsituation_bez;

create table massnahme_grund (
  massnahme_grund_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp,
  massnahme_grund_klasse_id integer
);
create table massnahme_grund_bez (
  massnahme_grund_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (massnahme_grund_id, sprache_id)
);
create view v_massnahme_grund as select * from massnahme_grund;
create view v_massnahme_grund_bez as select * from massnahme_grund_bez;

create table pfleger (
  pfleger_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table pfleger_bez (
  pfleger_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (pfleger_id, sprache_id)
);
create view v_pfleger as select * from pfleger;
create view v_pfleger_bez as select * from pfleger_bez;

create table sh_wohnsituation (
  sh_wohnsituation_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp,
  leistungsfilter_id integer
);
create table sh_wohnsituation_bez (
  sh_wohnsituation_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (sh_wohnsituation_id, sprache_id)
);
create view v_sh_wohnsituation as select * from sh_wohnsituation;
create view v_sh_wohnsituation_bez as select * from sh_wohnsituation_bez;

create table wohnungsgroesse (
  wohnungsgroesse_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table wohnungsgroesse_bez (
  wohnungsgroesse_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (wohnungsgroesse_id, sprache_id)
);
create view v_wohnungsgroesse as select * from wohnungsgroesse;
create view v_wohnungsgroesse_bez as select * from wohnungsgroesse_bez;

create table venupar (
  venupar_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table venupar_bez (
  venupar_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (venupar_id, sprache_id)
);
create view v_venupar as select * from venupar;
create view v_venupar_bez as select * from venupar_bez;

create table adressgruppe (
  adressgruppe_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table adressgruppe_bez (
  adressgruppe_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (adressgruppe_id, sprache_id)
);
create view v_adressgruppe as select * from adressgruppe;
create view v_adressgruppe_bez as select * from adressgruppe_bez;

create table notiztyp (
  notiztyp_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table notiztyp_bez (
  notiztyp_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (notiztyp_id, sprache_id)
);
create view v_notiztyp as select * from notiztyp;
create view v_notiztyp_bez as select * from notiztyp_bez;

create table pendenztyp (
  pendenztyp_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table pendenztyp_bez (
  pendenztyp_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (pendenztyp_id, sprache_id)
);
create view v_pendenztyp as select * from pendenztyp;
create view v_pendenztyp_bez as select * from pendenztyp_bez;

create table terminprioritaet (
  terminprioritaet_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table terminprioritaet_bez (
  terminprioritaet_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (terminprioritaet_id, sprache_id)
);
create view v_terminprioritaet as select * from terminprioritaet;
create view v_terminprioritaet_bez as select * from terminprioritaet_bez;

create table terminstatus (
  terminstatus_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table terminstatus_bez (
  terminstatus_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (terminstatus_id, sprache_id)
);
create view v_terminstatus as select * from terminstatus;
create view v_terminstatus_bez as select * from terminstatus_bez;

create table board_art (
  board_art_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table board_art_bez (
  board_art_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (board_art_id, sprache_id)
);
create view v_board_art as select * from board_art;
create view v_board_art_bez as select * from board_art_bez;

create table board_status (
  board_status_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table board_status_bez (
  board_status_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  handlungsanweisung varchar(1000),
  primary key (board_status_id, sprache_id)
);
create view v_board_status as select * from board_status;
create view v_board_status_bez as select * from board_status_bez;

create table plausiregel_klasse (
  plausiregel_klasse_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table plausiregel_klasse_bez (
  plausiregel_klasse_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (plausiregel_klasse_id, sprache_id)
);
create view v_plausiregel_klasse as select * from plausiregel_klasse;
create view v_plausiregel_klasse_bez as select * from plausiregel_klasse_bez;

create table plausimeldung_klasse (
  plausimeldung_klasse_id integer primary key,
  code varchar(20),
  b_aktiv integer not null default 1,
  sortierung integer,
  dat_von timestamp,
  dat_bis timestamp
);
create table plausimeldung_klasse_bez (
  plausimeldung_klasse_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (plausimeldung_klasse_id, sprache_id)
);
create view v_plausimeldung_klasse as select * from plausimeldung_klasse;
create view v_plausimeldung_klasse_bez as select * from plausimeldung_klasse_bez;

-- code views made of others: Leistungstyp = Leistungsart (one id, two names); Kanton/Land for Zuzug (cantons 1-26, countries 8xxx)
create view v_sh_leistungstyp as
  select sh_leistungsart_id as sh_leistungstyp_id, sh_leistungsart.* from sh_leistungsart;
create view v_sh_leistungstyp_bez as
  select sh_leistungsart_id as sh_leistungstyp_id, sh_leistungsart_bez.* from sh_leistungsart_bez;
create view v_kanton_land as
  select kanton_id as kanton_land_id, code, b_aktiv, sortierung, dat_von, dat_bis from kanton
  union all
  select land_id, code, b_aktiv, sortierung, dat_von, dat_bis from land where land_id <> 8100;
create view v_kanton_land_bez as
  select kanton_id as kanton_land_id, sprache_id, bezeichnung from kanton_bez
  union all
  select land_id, sprache_id, bezeichnung from land_bez where land_id <> 8100;

-- municipalities (BFS numbers; gmf_status_id 'A' active, 'I' inactive) and postcodes
create table gemeinde (
  gemeinde_id integer primary key,
  name varchar(100) not null,
  kanton_id integer,
  gmf_status_id char(1) not null default 'A',
  dat_von timestamp,
  dat_bis timestamp
);
create view v_gemeinde as select * from gemeinde;
create view v_gemeinde_bez as
  select gemeinde.gemeinde_id, sprache.sprache_id, gemeinde.name as bezeichnung from gemeinde cross join sprache;
create table plz (
  plz_id integer primary key,
  plz varchar(4) not null,
  ort varchar(100) not null,
  gemeinde_id integer,
  dat_von timestamp,
  dat_bis timestamp
);
create view v_plz as select * from plz;

-- users, groups, rights
create table benutzer (
  benutzer_nr integer primary key,
  benutzer_bez varchar(50) not null,
  pwd varchar(255),
  nachname varchar(100),
  vorname varchar(100),
  telefon varchar(50),
  email varchar(255),
  sprache_id integer,
  b_aktiv integer not null default 1,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer
);
create table benutzergruppe (
  gruppen_nr integer primary key,
  gruppen_bez varchar(100) not null,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer
);
create table benutzer_benutzergruppe (
  benutzer_nr integer not null,
  gruppen_nr integer not null,
  mut_dat timestamp,
  mut_usr integer,
  primary key (benutzer_nr, gruppen_nr)
);
create table recht (
  recht_id integer primary key,
  name varchar(100) not null,
  b_dalrivik integer not null default 0
);
create table recht_bez (
  recht_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (recht_id, sprache_id)
);
create view v_recht as select * from recht;
create view v_recht_bez as select * from recht_bez;
create table recht_benutzergruppe (
  recht_id integer not null,
  gruppen_nr integer not null,
  mut_dat timestamp,
  mut_usr integer,
  primary key (recht_id, gruppen_nr)
);

-- institutions (Sozialleistungsträger), their municipalities, the statistics office (Fachstelle)
create table sozialleistungstraeger (
  sozialleistungstraeger_id integer primary key,
  name1 varchar(100) not null,
  name2 varchar(100),
  adresse1 varchar(100),
  adresse2 varchar(100),
  plz varchar(10),
  ort varchar(100),
  telefon varchar(50),
  email varchar(255),
  dat_von timestamp,
  dat_bis timestamp,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer
);
create table sh_zustaendigkeit (
  sh_zustaendigkeit_id integer primary key,
  sozialleistungstraeger_id integer not null,
  gemeinde_id integer not null,
  sh_leistungstyp_id integer,
  dat_von timestamp,
  dat_bis timestamp,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer
);
-- administration: sh_zustaendigkeit holds the assignments that this installation took over from the master data's
-- (v_sh_zustaendigkeit) or added by hand (an exception: no benefit type, no period)
create table zustaendigkeit (
  zustaendigkeit_id integer primary key,
  sozialleistungstraeger_id integer not null,
  gemeinde_id integer not null,
  sh_leistungstyp_id integer not null,
  dat_von timestamp,
  dat_bis timestamp
);
create view v_sh_zustaendigkeit as select * from zustaendigkeit;
create table fachstelle (
  fachstelle_id integer primary key,
  name varchar(100),
  adresse1 varchar(100),
  plz varchar(10),
  ort varchar(100),
  telefon varchar(50),
  email varchar(255),
  mut_dat timestamp,
  mut_usr integer
);

-- addresses, notes, tasks
create table adresse (
  adresse_id integer primary key,
  adressgruppe_id integer,
  anrede varchar(50),
  titel_funktion varchar(100),
  nachname varchar(100),
  vorname varchar(100),
  frueherer_name varchar(100),
  firma_amt varchar(100),
  adresse1 varchar(100),
  adresse2 varchar(100),
  plz varchar(10),
  ort varchar(100),
  telefon_gesch varchar(50),
  telefon_zentr varchar(50),
  telefon_privat varchar(50),
  telefon_mobil varchar(50),
  fax varchar(50),
  email varchar(255),
  kommentar varchar(4000),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer
);
create table notiz (
  sh_dossier_id integer not null,
  version integer not null,
  notiz_id integer not null,
  notiztyp_id integer not null,
  betreff varchar(255),
  kommentar text,
  dauer_std integer,
  dauer_min integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, notiz_id)
);
create table termin (
  termin_id integer primary key,
  pendenztyp_id integer not null,
  terminprioritaet_id integer not null,
  terminstatus_id integer not null,
  betreff varchar(255),
  kommentar text,
  dat_faelligkeit timestamp,
  dat_erinnerung timestamp,
  b_gelesen integer not null default 0,
  ins_usr integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer
);

-- dossier tables: key sh_dossier_id + version (version 0 = working copy, classified versions 13<year>)
create sequence sh_dossier_dossiernummer_seq;
create table sh_dossier (
  sh_dossier_id integer not null,
  version integer not null,
  dossiernummer integer,
  jahr integer,
  sh_leistungsart_id integer,
  sh_leistungstyp_id integer,
  gemeinde_id integer,
  sozialleistungstraeger_id integer,
  sh_fremd_id varchar(50),
  b_neubezuegerrecord integer not null default 0,
  b_bearbeitet integer not null default 0,
  dat_aufnahme timestamp,
  dat_beginn_anspruch timestamp,
  anz_personen_hh integer,
  anz_personen_ue integer,
  sh_wohnsituation_id integer,
  wohnungsgroesse_id integer,
  wohnkosten_inkl_nk numeric(12,2),
  anz_pflegefaelle_hh integer,
  pfleger_id integer,
  b_weitere_ue_einkommen integer,
  b_ber_skos_2005 integer,
  betrag_bruttobedarf numeric(12,2),
  betrag_nettobedarf_skos numeric(12,2),
  betrag_zugesprochen numeric(12,2),
  ue_monatserwerbseinkommen numeric(12,2),
  ue_monatseinkommen numeric(12,2),
  antragsart_id integer,
  b_frueher_unterstuetzt integer,
  b_bezug_stichtag integer,
  b_ueberbrueckung integer,
  beendigungsgrund_id integer,
  dauer_unterstuetzung_mt integer,
  dat_erste_auszahlung timestamp,
  dat_letzte_zahlung timestamp,
  dat_abgeschlossen timestamp,
  betrag_tot_auszahlungen numeric(12,2),
  betrag_tot_ausz_krankheit numeric(12,2),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version)
);
create table sh_dossier_adresse (
  sh_dossier_id integer not null,
  version integer not null,
  adresse_id integer not null,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version)
);
create table antragsteller (
  sh_dossier_id integer not null,
  version integer not null,
  versichertennummer varchar(16),
  ahv_nr8 varchar(8),
  ahv_nr3 varchar(3),
  geschlecht_id integer,
  zivilstand_id integer,
  aufenthaltsstatus_id integer,
  dat_geburt timestamp,
  geburtsort varchar(100),
  geburtsort_land_id integer,
  nationalitaet_land_id integer,
  in_ch_seit_jahr integer,
  b_allein_im_hh integer,
  zvr_strasse varchar(100),
  zvr_haus_nr varchar(20),
  zvr_plz varchar(10),
  zvr_ort varchar(100),
  zvr_gemeinde_id integer,
  ust_plz varchar(10),
  ust_ort varchar(100),
  ust_gemeinde_id integer,
  auf_plz varchar(10),
  auf_ort varchar(100),
  auf_gemeinde_id integer,
  buerger_gemeinde_id integer,
  buerger_gemeinde_plz_id integer,
  dat_in_gemeinde_seit timestamp,
  dat_im_kanton_seit timestamp,
  zuzug_gem_gemeinde_id integer,
  zuzug_gem_gemeinde_plz_id integer,
  zuzug_gem_land_id integer,
  zuzug_kant_land_id integer,
  betrag_mietanteil numeric(12,2),
  arbeitszeit_woche numeric(12,2),
  b_arbeit_unregelmaessig integer,
  beschaeftigungsgrad_id integer,
  teilzeit_grund1_id integer,
  teilzeit_grund2_id integer,
  dat_stempelbeginn timestamp,
  b_ausgesteuert integer,
  dat_ausgesteuert timestamp,
  erlernter_beruf_id varchar(20),
  aktueller_beruf_id varchar(20),
  branche_id integer,
  anz_arbeitslos_3j integer,
  ausbildung_id integer,
  b_ausb_abgebrochen integer,
  abgebr_ausbildung_id integer,
  b_iv_eingliederung integer,
  b_kk_grundversicherung integer,
  b_kk_zusatzversicherung integer,
  kk_name varchar(100),
  kk_praemie_mt numeric(12,2),
  b_kk_praemienzuschuss integer,
  kk_zuschuss_betrag numeric(12,2),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version)
);
create table antragsteller_albv (
  sh_dossier_id integer not null,
  version integer not null,
  b_keine_leistung integer,
  antragsart_id integer,
  betrag_zugesprochen numeric(12,2),
  dat_erste_auszahlung timestamp,
  dat_letzte_zahlung timestamp,
  betrag_tot_auszahlungen numeric(12,2),
  b_bezug_stichtag integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version)
);
create table antragsteller_bedarf (
  sh_dossier_id integer not null,
  version integer not null,
  bedarfsart_id integer not null,
  betrag numeric(12,2),
  b_in_abklaerung integer,
  massnahme_grund_id integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, bedarfsart_id)
);
create table antragsteller_einkommen (
  sh_dossier_id integer not null,
  version integer not null,
  einkommensart_id integer not null,
  betrag numeric(12,2),
  b_in_abklaerung integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, einkommensart_id)
);
create table antragsteller_erwerbsit (
  sh_dossier_id integer not null,
  version integer not null,
  indx integer not null,
  erwerbsituation_id integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, indx)
);
create table sh_auszahlung_monat (
  sh_dossier_id integer not null,
  version integer not null,
  monat_id integer not null,
  betrag numeric(12,2),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, monat_id)
);
create table sh_ausgabe (
  sh_dossier_id integer not null,
  version integer not null,
  ausgabeart_id integer not null,
  betrag numeric(12,2),
  b_in_abklaerung integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, ausgabeart_id)
);
create table sh_bedarf (
  sh_dossier_id integer not null,
  version integer not null,
  bedarfsart_id integer not null,
  betrag numeric(12,2),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, bedarfsart_id)
);
create table sh_massnahme (
  sh_dossier_id integer not null,
  version integer not null,
  massnahme_id integer not null,
  kommentar varchar(4000),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, massnahme_id)
);
create table sh_merkmal (
  sh_dossier_id integer not null,
  version integer not null,
  sh_merkmal_id integer not null,
  wert varchar(255),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, sh_merkmal_id)
);
create table sh_dossier_zusatzfeld (
  sh_dossier_id integer not null,
  version integer not null,
  zusatzfeld_id integer not null,
  wert varchar(4000),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, zusatzfeld_id)
);
create table sh_wbsl_einkommen (
  sh_dossier_id integer not null,
  version integer not null,
  sh_einkommensart_id integer not null,
  betrag numeric(12,2),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, sh_einkommensart_id)
);
create table sh_zusatzeinkommen (
  sh_dossier_id integer not null,
  version integer not null,
  sh_einkommensart_id integer not null,
  betrag numeric(12,2),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, sh_einkommensart_id)
);
create table zzz_korr_nettobedarf (
  sh_dossier_id integer not null,
  version integer not null,
  korr_id integer not null,
  betrag_alt numeric(12,2),
  betrag_neu numeric(12,2),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, korr_id)
);
create table ue_person (
  sh_dossier_id integer not null,
  version integer not null,
  ue_person_id integer not null,
  nachname varchar(100),
  vorname varchar(100),
  frueherer_name varchar(100),
  versichertennummer varchar(16),
  verwandtschaftsgrad_id integer,
  geschlecht_id integer,
  geburtsjahr integer,
  tagmonat varchar(5),
  zivilstand_id integer,
  aufenthaltsstatus_id integer,
  in_ch_seit_jahr integer,
  geburtsort varchar(100),
  geburtsort_land_id integer,
  nationalitaet_land_id integer,
  ausbildung_id integer,
  beschaeftigungsgrad_id integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, ue_person_id)
);
create table ue_person_albv (
  sh_dossier_id integer not null,
  version integer not null,
  ue_person_id integer not null,
  b_keine_leistung integer,
  antragsart_id integer,
  betrag_zugesprochen numeric(12,2),
  dat_erste_auszahlung timestamp,
  dat_letzte_zahlung timestamp,
  betrag_tot_auszahlungen numeric(12,2),
  b_bezug_stichtag integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, ue_person_id)
);
create table ue_person_bedarf (
  sh_dossier_id integer not null,
  version integer not null,
  ue_person_id integer not null,
  bedarfsart_id integer not null,
  betrag numeric(12,2),
  b_in_abklaerung integer,
  massnahme_grund_id integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, ue_person_id, bedarfsart_id)
);
create table ue_person_einkommen (
  sh_dossier_id integer not null,
  version integer not null,
  ue_person_id integer not null,
  einkommensart_id integer not null,
  betrag numeric(12,2),
  b_in_abklaerung integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, ue_person_id, einkommensart_id)
);
create table ue_person_erwerbsit (
  sh_dossier_id integer not null,
  version integer not null,
  ue_person_id integer not null,
  indx integer not null,
  erwerbsituation_id integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, ue_person_id, indx)
);
create table hh_person (
  sh_dossier_id integer not null,
  version integer not null,
  hh_person_id integer not null,
  nachname varchar(100),
  vorname varchar(100),
  frueherer_name varchar(100),
  versichertennummer varchar(16),
  ahv_nr8 varchar(8),
  ahv_nr3 varchar(3),
  verwandtschaftsgrad_id integer,
  b_separate_unterstuetzung integer,
  geschlecht_id integer,
  dat_geburt timestamp,
  geburtsort varchar(100),
  geburtsort_land_id integer,
  nationalitaet_land_id integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, hh_person_id)
);
create table sh_klientel (
  sh_klientel_id integer primary key,
  sh_dossier_id integer not null,
  jahr integer not null,
  dossiernummer integer,
  sozialleistungstraeger_id integer,
  gemeinde_id integer,
  sh_leistungsart_id integer,
  dat_erste_auszahlung timestamp,
  dat_letzte_zahlung timestamp,
  dat_abgeschlossen timestamp,
  betrag_zugesprochen numeric(12,2),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer
);
create table sektion_mutation (
  sektion_mutation_id integer primary key,
  sh_dossier_id integer not null,
  version integer not null,
  dossiernummer integer,
  sozialleistungstraeger_id integer,
  user_id integer,
  sektion varchar(100),
  mut_dat timestamp
);
-- ALBV closure criterion per dossier version: 1 if anyone still draws at the reference date, else 2; latest payment
create view vw_albvabschlusskriterium as
  select sh_dossier_id, version, min(b_bezug_stichtag) as b_bezug_stichtag, max(dat_letzte_zahlung) as dat_letzte_zahlung
  from (select sh_dossier_id, version, b_bezug_stichtag, dat_letzte_zahlung from antragsteller_albv
        union all
        select sh_dossier_id, version, b_bezug_stichtag, dat_letzte_zahlung from ue_person_albv) albv
  group by sh_dossier_id, version;

-- plausibility checks: local rules and results, central (Plausex) results, the board of exports
create table plausiversion (
  plausiversion_id integer primary key,
  identifikation varchar(50),
  dat_von timestamp,
  dat_bis timestamp
);
create view v_plausiversion as select * from plausiversion;
create table plausimeldung (
  plausimeldung_id integer primary key,
  plausi_id integer,
  plausiregel_klasse_id integer,
  plausimeldung_klasse_id integer,
  identifikation varchar(50),
  varno varchar(20),
  sprung_varno varchar(20),
  sektion_help integer,
  sektions varchar(255),
  b_aktiv integer not null default 1
);
create table plausimeldung_bez (
  plausimeldung_id integer not null,
  sprache_id integer not null,
  meldung varchar(4000),
  primary key (plausimeldung_id, sprache_id)
);
-- dossier list: the local plausibility rules; a message (plausimeldung.plausi_id) is given for a dossier version
-- when its rule's condition (SQL over sh_dossier and antragsteller of that version) holds
create table plausi (
  plausi_id integer primary key,
  bedingung varchar(4000) not null
);
create view v_plausimeldung as select * from plausimeldung;
create view v_plausimeldung_bez as select * from plausimeldung_bez;
create view vw_plausi as select * from plausimeldung;
create table sh_dossier_plausi (
  sh_dossier_id integer not null,
  version integer not null,
  plausimeldung_id integer not null,
  plausiversion_id integer,
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer,
  primary key (sh_dossier_id, version, plausimeldung_id)
);
-- the last local run of a dossier version, with or without messages (the latest run's source is dated by it)
create table sh_dossier_plausi_lauf (
  sh_dossier_id integer not null,
  version integer not null,
  ins_dat timestamp,
  primary key (sh_dossier_id, version)
);
create table board (
  board_id integer primary key,
  board_art_id integer,
  board_status_id integer,
  export_date_time timestamp,
  export_id varchar(100),
  plausiversion varchar(50),
  erhebungsperiode timestamp,
  rueckmeldung varchar(4000),
  ins_dat timestamp,
  mut_dat timestamp,
  mut_usr integer
);
create table board_sh_dossier (
  board_id integer not null,
  sh_dossier_id integer not null,
  version integer not null,
  primary key (board_id, sh_dossier_id, version)
);
create table etappe (
  board_id integer not null,
  phase_nr integer not null,
  etappe_nr integer not null,
  etappe_status integer,
  meldung varchar(4000),
  mut_dat timestamp,
  primary key (board_id, phase_nr, etappe_nr)
);
create table sh_dossier_plausi_plausex (
  sh_dossier_plausi_plausex_id integer generated by default as identity primary key,
  board_id integer,
  sh_dossier_id integer not null,
  version integer not null,
  plausi_nr integer,
  variabel_nr varchar(50),
  meldung varchar(4000),
  phase_nr integer,
  etappe_nr integer
);

-- data catalogue, help texts, field labels, tab jumps, filters, sections, sedex captions
create table str_datenkatalog (
  feldnr varchar(20) primary key,
  help_id integer,
  tabelle varchar(128),
  spalte varchar(128),
  xpath varchar(1000)
);
create table str_help_text (
  help_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  help_text text,
  primary key (help_id, sprache_id)
);
create table str_filterfarbe (
  feldnr varchar(20) not null,
  leistungsfilter_id integer not null,
  filterfarbe varchar(50),
  primary key (feldnr, leistungsfilter_id)
);
create table str_label (
  varno varchar(100) not null,
  sprache_id integer not null,
  bezeichnung varchar(1000),
  primary key (varno, sprache_id)
);
create table str_tabsprung (
  leistungsfilter_id integer not null,
  von_variable varchar(20) not null,
  von_sektion_id integer,
  nach_variable_nr varchar(20),
  nach_sektion_id integer,
  unique (leistungsfilter_id, von_variable, von_sektion_id)
);
-- GED document groups and their sub-groups (Dalrivik dossier information)
create table ged_dokumenttyp (
  typ varchar(100) not null,
  subtyp varchar(100) not null,
  primary key (typ, subtyp)
);
create table sektion (
  sektion_id integer primary key,
  help_id integer,
  b_aktiv integer not null default 1
);
create table sektion_bez (
  sektion_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (sektion_id, sprache_id)
);
create view v_sektion as select * from sektion;
create view v_sektion_bez as select * from sektion_bez;
create table c_filter (
  filter_id integer primary key,
  filter_klasse_id integer,
  sql_from varchar(4000),
  sql_where varchar(4000)
);
create table c_filter_bez (
  filter_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (filter_id, sprache_id)
);
-- dossier list: the topic (work panel TopicName) whose filter search lists the filters of a class
create table c_filter_klasse (
  filter_klasse_id integer primary key,
  topic_name varchar(100) not null
);
create table sedex_option_bez (
  sedex_option_id integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (sedex_option_id, sprache_id)
);
create table sedex_step_bez (
  sedex_step_typ_id integer not null,
  step_nr integer not null,
  sprache_id integer not null,
  bezeichnung varchar(255),
  primary key (sedex_step_typ_id, step_nr, sprache_id)
);

-- automated test cases (Tests panel)
create table testfall (
  testfall_id integer primary key,
  nummer integer not null,
  name varchar(255),
  letzter_lauf timestamp,
  letzter_status integer,
  b_aktiv integer not null default 1
);

-- scalar functions that the SQL text calls with the dbo. prefix
create function dbo.fc_get_locking_user(p_username varchar, p_db_username varchar) returns varchar
  language sql immutable as $$
  select case when p_username is null then p_db_username
              when p_db_username is null or p_db_username = '' or p_db_username = p_username then p_username
              else p_username || ' (' || p_db_username || ')' end $$;
create function dbo.concatgemeinden(p_sozialleistungstraeger_id integer) returns varchar
  language sql stable as $$
  select string_agg(distinct gemeinde.name, ', ')::varchar
  from sh_zustaendigkeit join gemeinde on gemeinde.gemeinde_id = sh_zustaendigkeit.gemeinde_id
  where sh_zustaendigkeit.sozialleistungstraeger_id = p_sozialleistungstraeger_id $$;
-- hash of a dossier's rows in one table (all columns but the excepted ones) for the regression tests
create function dbo.sp_get_hash_value(primarykeyvalue integer, tablename varchar, primarykeyname varchar,
    morekeynameswithvalue varchar, exceptioncolumns varchar, orderbyclause varchar, hasversion boolean,
    version integer, delimiter varchar, out result varchar)
  language plpgsql stable as $$
declare
  v_cols text;
  v_sql text;
  v_rows text;
begin
  select string_agg(format('coalesce(%I::text, %L)', c.column_name, ''),
                    ' || ' || quote_literal(coalesce(delimiter, ',')) || ' || ' order by c.ordinal_position)
    into v_cols
    from information_schema.columns c
   where c.table_schema = 'public' and c.table_name = lower(tablename)
     and lower(c.column_name) <> all (select lower(trim(x))
                                        from unnest(string_to_array(coalesce(exceptioncolumns, ''), ',')) x);
  if v_cols is null then
    result := null;
    return;
  end if;
  v_sql := format('select string_agg(%s, %L order by %s) from %I where %I = $1',
                  v_cols, chr(10), coalesce(nullif(trim(orderbyclause), ''), '1'),
                  lower(tablename), lower(coalesce(nullif(primarykeyname, ''), 'sh_dossier_id')));
  if hasversion then
    v_sql := v_sql || ' and version = $2';
  end if;
  if coalesce(trim(morekeynameswithvalue), '') <> '' then
    v_sql := v_sql || ' and ' || morekeynameswithvalue;
  end if;
  execute v_sql into v_rows using primarykeyvalue, version;
  result := '0x' || upper(md5(coalesce(v_rows, '')));
end $$;

-- dossier editor: the sections that a benefit class leaves out (greyed in the editor)
create table sektion_inaktiv (
  sh_leistungsklasse_id integer not null,
  sektion_id integer not null,
  primary key (sh_leistungsklasse_id, sektion_id)
);
-- dossier editor: an AHV number (Versichertennummer) is 756 and ten digits, the last the EAN-13 check digit
create function dbo.fc_versichertennummer_gueltig(p_nummer varchar) returns boolean
  language sql immutable as $$
  select case when p_nummer ~ '^756[0-9]{10}$'
    then (10 - (select sum(cast(substr(p_nummer, i, 1) as integer) * (case when i % 2 = 0 then 3 else 1 end)) from generate_series(1, 12) i) % 10) % 10
         = cast(substr(p_nummer, 13, 1) as integer)
    else false end $$;
-- dossier editor: columns that the dossier entities carry besides those above
alter table sh_dossier
  add column vermoegensfreibetrag numeric(12,2),
  add column guthaben_pensionskasse numeric(12,2),
  add column b_wohneigentum integer,
  add column b_ergaenzung_bund integer,
  add column betrag_zugesprochen_el_bund numeric(12,2),
  add column betrag_ausbezahlt_el_bund numeric(12,2),
  add column b_beihilfe_kanton integer,
  add column betrag_zugespr_beihilfe_kanton numeric(12,2),
  add column betrag_ausbez_beihilfe_kanton numeric(12,2),
  add column b_zuschuss_gemeinde integer,
  add column betrag_zugespr_zuschuss_gem numeric(12,2),
  add column betrag_ausbez_zuschuss_gem numeric(12,2),
  add column ue_monatssozialversleistungen numeric(12,2),
  add column ue_monatsleistungen_bedarf numeric(12,2),
  add column ue_monats_zusatzeinkommen numeric(12,2);
alter table antragsteller
  add column zuzug_kant_kanton_id integer,
  add column hilflosigkeitsgrad_id integer,
  add column invaliditaetsgrad_id integer;
alter table ue_person
  add column hilflosigkeitsgrad_id integer,
  add column invaliditaetsgrad_id integer;
