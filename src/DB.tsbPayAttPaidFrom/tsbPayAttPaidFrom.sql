CREATE TABLE IF NOT EXISTS tsbPayAttPaidFrom
(
    tsbKeys varchar(200) NOT NULL,
    tsbSeq int NOT NULL,
    tsbFieldName varchar(50) NOT NULL,
    tsbContent text
);
