CREATE TABLE IF NOT EXISTS [MarcaHomologa] (
  [MarcaReal] varchar(15) NOT NULL PRIMARY KEY,
  [MarcaHomo] char(2) NULL,
  [MarcaHomoUsuario] char(30) NULL,
  [MarcaHomoFecha] date NULL,
  [MarcaHomoHora] char(8) NULL
);
CREATE TABLE IF NOT EXISTS [UserCustomizations] (
  [UserCustomizationsId] varchar(40) NOT NULL,
  [UserCustomizationsKey] varchar(200) NOT NULL,
  [UserCustomizationsValue] text NULL,
  PRIMARY KEY ([UserCustomizationsId], [UserCustomizationsKey])
);
