CREATE TABLE [HisLiq] (
  [HLCorLiq] int NOT NULL,
  [HLTLId] nchar(1) NOT NULL,
  [HLDesc] nchar(40) NOT NULL,
  [HLFch] date NOT NULL,
  [HLCoti] decimal(13,6) NOT NULL,
  [HLFchDescu] date NOT NULL,
  [HLPendient] nchar(1) NOT NULL,
  PRIMARY KEY ( [HLCorLiq] ) );
