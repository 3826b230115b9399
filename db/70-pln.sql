-- Budget and reports (IzvestMenu, PlanMenu, PlnKonsoMenu, KonsoMenu).

-- The financial plan, one row per item and date (TFinplan, PlnPrihvat, the plan reports).
CREATE TABLE FINPLAN (
  DATUM DATE,
  STATUS SMALLINT DEFAULT 0,
  KLASIFIKACIJA VARCHAR(10),
  NAZIV VARCHAR(80),
  VRSTA_RAC SMALLINT DEFAULT 0,
  TIP_REDKA SMALLINT DEFAULT 0,
  SIF_POS VARCHAR(10),
  SIF_AKT VARCHAR(10),
  SORT_AKT VARCHAR(10),
  OIZVOR_F VARCHAR(20),
  KLAS_NAZIV VARCHAR(80)
);

-- Saved execution statements of the plan, per date, single (KONS 0) or consolidated (1).
CREATE TABLE PLNOSTVA (
  DATUM DATE,
  KONS SMALLINT DEFAULT 0
);

-- The settings row through which an accepted plan goes to the host system (PlnPrihvat).
CREATE TABLE STARTINIT (
  GODINA VARCHAR(20),
  DATPLAN VARCHAR(20)
);
INSERT INTO STARTINIT (GODINA, DATPLAN) VALUES (NULL, NULL);

-- Balance audit (Revizija): descriptions of the balance items, the balance and the balances of
-- accounts. A closed year keeps its own BILANA<year> and SALDAKONTI<year>.
CREATE TABLE BILOPIS (
  TAG1 VARCHAR(10),
  NAZIVAI VARCHAR(200),
  KONSOOPIS SMALLINT DEFAULT 0
);
CREATE TABLE BILANA (
  RBR INTEGER,
  SKLOP VARCHAR(10)
);
CREATE TABLE SALDAKONTI (
  SKLOP VARCHAR(10),
  GRUPA VARCHAR(10),
  KONTO VARCHAR(20),
  SALDOSN DOUBLE PRECISION DEFAULT 0,
  DUGUJE DOUBLE PRECISION DEFAULT 0,
  POTRAZUJE DOUBLE PRECISION DEFAULT 0,
  SALDOPOT DOUBLE PRECISION DEFAULT 0
);
-- The balance item (sklop) of a balance row, for which the balance-sheet export lists its lines.
ALTER TABLE BILANCA ADD ISKLRBR VARCHAR(10);
