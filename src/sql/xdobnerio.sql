-- XD database, in its plainest form: the view of the items for the online shop, as a table.
CREATE DATABASE IF NOT EXISTS xdobnerio;
USE xdobnerio;

CREATE TABLE IF NOT EXISTS symenia_vwos_items (
  KeyId INT NOT NULL PRIMARY KEY,
  Ref VARCHAR(50) NOT NULL,
  Designacao VARCHAR(255),
  Stock DECIMAL(18,3),
  PrecoSemIva DECIMAL(18,4),
  CapacidadeUnid INT,
  PrecoUnidCap DECIMAL(18,4),
  CapacidadeUnidade VARCHAR(20),
  OnlineNome VARCHAR(255),
  OnlineDescCurta TEXT,
  OnlineDescLonga TEXT,
  IsToBeOnline TINYINT NOT NULL DEFAULT 0
);
