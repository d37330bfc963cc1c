-- 试用数据：两级的物料树与供方树、几条关联、一个拥有本模块四项权限的用户 admin
INSERT INTO Gy_Material (HItemID, HNumber, HName, HParentID) VALUES
  (1, '01', '原材料', 0), (2, '01.001', '钢板', 1), (3, '01.002', '铝锭', 1),
  (4, '02', '包装物', 0), (5, '02.001', '纸箱', 4);
INSERT INTO Gy_Supplier (HItemID, HNumber, HName, HParentID) VALUES
  (1, 'S01', '华东供方', 0), (2, 'S01.001', '上海钢铁', 1), (3, 'S01.002', '杭州铝业', 1),
  (4, 'S02', '华南供方', 0), (5, 'S02.001', '广州纸业', 4);
INSERT INTO Gy_BaseDemoRelation (HRelationID, HRelation2ndID, HBeginQty, HEndQty, HPrice, HBeginDate, HEndDate, HRemark, HMaker, HMakeDate) VALUES
  (2, 2, 0, 100, 4500, '2026-01-01', '2026-12-31', '', 'admin', '2026-01-01'),
  (2, 2, 100, 1000, 4300, '2026-01-01', '2026-12-31', '批量价', 'admin', '2026-01-01'),
  (3, 3, 0, 500, 18000, '2026-01-01', '2026-12-31', '', 'admin', '2026-01-01'),
  (5, 5, 0, 10000, 2.5, '2026-01-01', '2026-12-31', '', 'admin', '2026-01-01');
INSERT INTO Xt_UserRight (HUserName, HRightName) VALUES
  ('admin', 'Gy_BaseDemoRelation'), ('admin', 'Gy_BaseDemoRelation_Edit'),
  ('admin', 'Gy_BaseDemoRelation_Delete'), ('admin', 'Gy_BaseDemoRelation_Check');
