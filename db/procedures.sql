-- Procedures the forms call as RENRILIACargo..name. Each takes the form's where-string and appends
-- it to its SELECT. A routine runs with the sql_mode it was created under, so the forms' doubled
-- quotes need NO_BACKSLASH_ESCAPES here too.
SET NAMES utf8mb4;
SET SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_BACKSLASH_ESCAPES');

DELIMITER //

-- The consol unstuffing list (alias cu).
CREATE PROCEDURE frmConsolUnstuffingList(IN p_where TEXT)
BEGIN
  SET @sql = CONCAT('SELECT cu.ConsolUnstuffingID, cs.DefCN AS `状态`, cu.ContainerNo AS `集装箱号`, cu.MasterBLNo AS `主提单号`,
      v.DefCN AS `船名`, hc.HelperCodeName AS `航次`, sh.CoagentShort AS `发货人`, cn.CoagentShort AS `收货人`,
      pol.PortName AS `POL`, pod.PortName AS `POD`, cu.ETA, cu.Pieces AS `件数`, cu.GrossWeight AS `重量`, cu.Measurement AS `体积`,
      cu.CreateTime AS `拆箱时间`, op.OperatorName AS `拆箱人`, cu.ConsolStatusID
    FROM ConsolUnstuffing cu
    LEFT JOIN ConsolStatus cs ON cs.ID = cu.ConsolStatusID
    LEFT JOIN Vessel v ON v.ID = cu.VesselID
    LEFT JOIN HelperCode hc ON hc.HelperCodeID = cu.Voyage
    LEFT JOIN Coagent sh ON sh.CoagentID = cu.ShipperID
    LEFT JOIN Coagent cn ON cn.CoagentID = cu.ConsigneeID
    LEFT JOIN Port pol ON pol.PortID = cu.POL
    LEFT JOIN Port pod ON pod.PortID = cu.POD
    LEFT JOIN Operator op ON op.OperatorID = cu.Creator ', p_where, ' ORDER BY cu.ConsolUnstuffingID');
  PREPARE stmt FROM @sql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

-- The jobs linked to a record (alias c), with their first goods row and receivable fees.
CREATE PROCEDURE frmConsolUnstuffingMng(IN p_where TEXT)
BEGIN
  SET @sql = CONCAT('SELECT j.JobID AS `作业号`, j.HouseBLNo AS `分单号`, j.ComDescribe AS `品名`, j.CustomsBrokerID AS `报关行`,
      g.PackTypeID AS `包装`, g.Piece AS `件数`, g.GrossWeight AS `重量`, g.Measurement AS `体积`,
      ROUND(IFNULL((SELECT SUM(b.Amount * IFNULL(b.ExchangeRate, 1)) FROM JobBalance b WHERE b.JobID = j.JobID AND b.BalanceTypeID = ''AR''), 0), 2) AS `发票金额`
    FROM ConsolUnstuffingJob c
    JOIN Job j ON j.JobID = c.JobID
    LEFT JOIN JobGoods g ON g.JobGoodsID = (SELECT MIN(g2.JobGoodsID) FROM JobGoods g2 WHERE g2.JobID = j.JobID) ', p_where, ' ORDER BY j.JobID');
  PREPARE stmt FROM @sql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

-- One row per linked job (alias c): receivable less payable fees, each through its exchange rate.
CREATE PROCEDURE frmConsolUnstuffingProfitStat(IN p_where TEXT)
BEGIN
  SET @sql = CONCAT('SELECT j.JobID AS `作业号`, j.HouseBLNo AS `分单号`,
      ROUND(IFNULL(SUM(CASE WHEN b.BalanceTypeID = ''AR'' THEN b.Amount * IFNULL(b.ExchangeRate, 1) ELSE 0 END), 0), 2) AS `应收`,
      ROUND(IFNULL(SUM(CASE WHEN b.BalanceTypeID = ''AP'' THEN b.Amount * IFNULL(b.ExchangeRate, 1) ELSE 0 END), 0), 2) AS `应付`,
      ROUND(IFNULL(SUM(CASE WHEN b.BalanceTypeID = ''AR'' THEN b.Amount * IFNULL(b.ExchangeRate, 1)
                      WHEN b.BalanceTypeID = ''AP'' THEN -b.Amount * IFNULL(b.ExchangeRate, 1) ELSE 0 END), 0), 2) AS `利润`
    FROM ConsolUnstuffingJob c
    JOIN Job j ON j.JobID = c.JobID
    LEFT JOIN JobBalance b ON b.JobID = j.JobID ', p_where, ' GROUP BY j.JobID, j.HouseBLNo ORDER BY j.JobID');
  PREPARE stmt FROM @sql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

-- Print data of template CslU, the release notice (放货通知单): the record (alias c) with its jobs.
CREATE PROCEDURE rptCslU(IN p_where TEXT)
BEGIN
  SET @sql = CONCAT('SELECT c.ConsolUnstuffingID, c.MasterBLNo, c.ContainerNo, c.CargoControlNo, v.DefCN AS VesselName,
      hc.HelperCodeName AS Voyage, c.ShipperInfo, c.ConsigneeInfo, wh.CoagentNameEN AS WarehouseName, c.WarehouseAddress,
      c.WarehouseTel, c.WarehouseFax, c.WarehouseCustomsNo, c.WarehouseEntryDate, c.LastFreeDay,
      pol.PortName AS POLName, pod.PortName AS PODName, c.ETA, c.ETD, c.Pieces, pt.DefCN AS PackType, c.GrossWeight, c.Measurement,
      j.JobID, j.HouseBLNo, j.ComDescribe, g.Piece AS JobPieces, g.GrossWeight AS JobGrossWeight, g.Measurement AS JobMeasurement
    FROM ConsolUnstuffing c
    LEFT JOIN Vessel v ON v.ID = c.VesselID
    LEFT JOIN HelperCode hc ON hc.HelperCodeID = c.Voyage
    LEFT JOIN Coagent wh ON wh.CoagentID = c.WarehouseID
    LEFT JOIN Port pol ON pol.PortID = c.POL
    LEFT JOIN Port pod ON pod.PortID = c.POD
    LEFT JOIN PackType pt ON pt.ID = c.PackTypeID
    LEFT JOIN ConsolUnstuffingJob cj ON cj.ConsolUnstuffingID = c.ConsolUnstuffingID
    LEFT JOIN Job j ON j.JobID = cj.JobID
    LEFT JOIN JobGoods g ON g.JobGoodsID = (SELECT MIN(g2.JobGoodsID) FROM JobGoods g2 WHERE g2.JobID = j.JobID) ', p_where, ' ORDER BY j.JobID');
  PREPARE stmt FROM @sql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

-- Print data of template CslU1, the job list (小票清单): the record's jobs (alias c).
CREATE PROCEDURE rptCslU1(IN p_where TEXT)
BEGIN
  SET @sql = CONCAT('SELECT c.ConsolUnstuffingID, j.JobID, j.HouseBLNo, j.ComDescribe, br.CoagentNameEN AS CustomsBroker,
      pt.DefCN AS PackType, g.Piece, g.GrossWeight, g.Measurement
    FROM ConsolUnstuffingJob c
    JOIN Job j ON j.JobID = c.JobID
    LEFT JOIN Coagent br ON br.CoagentID = j.CustomsBrokerID
    LEFT JOIN JobGoods g ON g.JobGoodsID = (SELECT MIN(g2.JobGoodsID) FROM JobGoods g2 WHERE g2.JobID = j.JobID)
    LEFT JOIN PackType pt ON pt.ID = g.PackTypeID ', p_where, ' ORDER BY j.JobID');
  PREPARE stmt FROM @sql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

DELIMITER ;
