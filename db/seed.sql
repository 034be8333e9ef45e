-- The reference rows a fresh install needs to run. Ports, coagents, fee and pack types, vessels and
-- helper codes are kept by other parts of the larger program.
SET NAMES utf8mb4;

INSERT INTO ConsolStatus (ID, DefCN, DefEN, DefBIG) VALUES ('Normal', '正常', 'Normal', '正常'), ('Disabled', '作废', 'Disabled', '作廢');
INSERT INTO JobCatalog (ID, DefCN, DefEN, DefBIG) VALUES ('Sea', '海运', 'Sea', '海運'), ('Air', '空运', 'Air', '空運');
INSERT INTO MoneyType (MoneyTypeID, MoneyTypeDefCN, IsSettle, ExchangeRate) VALUES ('CAD', '加元', 1, 1);
INSERT INTO Branch (BranchID, BranchShort, BranchName, BranchNameEN) VALUES ('VAN', '温哥华', '温哥华分公司', 'Vancouver Branch');
INSERT INTO Operator (OperatorID, OperatorName, OperatorNameEN, BranchID) VALUES ('ADMIN', '管理员', 'Administrator', 'VAN');
INSERT INTO OperatorRight (OperatorID, RightID) VALUES ('ADMIN', 'MH21'), ('ADMIN', 'MH27');
-- 1: only an operator with right MH21 / MH27 may add a vessel / voyage that is not in the list.
INSERT INTO SysParm (ParmName, ParmValue) VALUES ('IsVesselLimited', '1');
