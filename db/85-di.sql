/* Fixed assets (DiMenu): the asset register's write-off fields, the write-offs (which DiOtpis
   reads for a period's stored rows), and the small inventory of DiOtpisTem. */

ALTER TABLE IMOVINA
  ADD STOPAOTPISA INTEGER,
  ADD IDDESIFRU SMALLINT,
  ADD DATOTPISA DATE,
  ADD DATUMOSLOBADANJA DATE,
  ADD STARAVR DOUBLE PRECISION,
  ADD TROSKOVI DOUBLE PRECISION;

/* Write-offs (TOtpis). */
CREATE TABLE OTP (
  KOL_POD VARCHAR(10),
  KOL_DAT DATE,
  KOL_VRI DOUBLE PRECISION,
  KOL_TIP VARCHAR(10)
);

/* Small inventory, joined with its write-offs by DiOtpisTem. */
CREATE TABLE INVENTAR (
  INVENTURNI VARCHAR(10) NOT NULL PRIMARY KEY,
  SIFRAPODGR VARCHAR(10),
  SIFRAPODGRK VARCHAR(10),
  DATUMOBRA DATE
);


/* The catalogue rows of the tables the browsers (DataBws, ExDataBws) open through their class. */
INSERT INTO FDB (TABLE_NAME, NAZIV_BAZE, NAZIV_TABELE, TIP, ARHIV) VALUES ('KONTO', 'KONTO', 'Kontni plan', 'Šifarnici', 3);
INSERT INTO FDB (TABLE_NAME, NAZIV_BAZE, NAZIV_TABELE, TIP, ARHIV) VALUES ('KUPCI', 'KUPCI', 'Kupci', 'Šifarnici', 3);
INSERT INTO FDB (TABLE_NAME, NAZIV_BAZE, NAZIV_TABELE, TIP, ARHIV) VALUES ('DOBAV', 'DOBAV', 'Dobavljači', 'Šifarnici', 3);
INSERT INTO FDB (TABLE_NAME, NAZIV_BAZE, NAZIV_TABELE, TIP, ARHIV) VALUES ('IMOVINA', 'IMOVINA', 'Dugotrajna imovina', 'Šifarnici', 3);

COMMIT;
