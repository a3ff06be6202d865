-- 其他模块维护的数据：建库时载入，供决策分析使用
INSERT INTO epm_groups (ccode, ocode, grouptype, groupcode, groupname, fullpath) VALUES
  ('G01', '001', 1, '01', '财务分析', '01/'),
  ('G0101', '001', 1, '01', '盈利能力', '01/01/'),
  ('G02', '001', 1, '02', '经营分析', '02/'),
  ('M01', '001', 5, '01', '财务模型', '01/'),
  ('M02', '001', 5, '02', '经营模型', '02/'),
  ('P01', '001', 6, '01', '项目模型组', '01/');

INSERT INTO epm_indication (ccode, ocode, measurecode, measurename, calcformula, remark) VALUES
  ('I01', '001', 'SR', '营业收入', 'GetValue("fact_finance","income","")', '本期营业收入'),
  ('I02', '001', 'CB', '营业成本', 'GetValue("fact_finance","cost","")', '本期营业成本');

INSERT INTO epm_performance (ccode, ocode, performancecode, performancename, calcformula, remark) VALUES
  ('P01', '001', 'LRL', '利润率', '(GetValue("fact_finance","income","")-GetValue("fact_finance","cost",""))/GetValue("fact_finance","income","")', '营业利润率');

INSERT INTO secuser (logid, u_name) VALUES
  ('admin', '系统管理员'),
  ('zhangsan', '张三'),
  ('lisi', '李四');

INSERT INTO epm_dimension (ccode, ocode, dimencode, dimenname) VALUES
  ('D01', '001', 'year', '年度'),
  ('D02', '001', 'dept', '部门');

INSERT INTO epm_dimension_detail (ccode, dimenccode, lineid, charactername, charactercode, charactertype) VALUES
  ('D0101', 'D01', 1, '年度代码', 'code', 1),
  ('D0102', 'D01', 2, '年度名称', 'name', 0),
  ('D0201', 'D02', 1, '部门代码', 'code', 1),
  ('D0202', 'D02', 2, '部门名称', 'name', 0);

INSERT INTO epm_dimension_data (dimenccode, bpmlineid, code, name) VALUES
  ('D01', 1, '2006', '2006年'), ('D01', 2, '2007', '2007年'), ('D01', 3, '2008', '2008年'),
  ('D02', 1, '01', '销售部'), ('D02', 2, '02', '生产部');

INSERT INTO epm_pararegister (ocode, paracode, dimenccode) VALUES
  ('001', 'year', 'D01'),
  ('001', 'dept', 'D02');

INSERT INTO epm_infodefine (ccode, ocode, infocode, infoname) VALUES
  ('F01', '001', 'fact_finance', '财务数据');

INSERT INTO epm_infodefine_detail (infoccode, fieldcode, fieldname, fieldproperty) VALUES
  ('F01', 'year', '年度', 0),
  ('F01', 'dept', '部门', 0),
  ('F01', 'income', '收入', 1),
  ('F01', 'cost', '成本', 1);

INSERT INTO fact_finance (year, dept, income, cost) VALUES
  ('2006', '01', 60, 30), ('2006', '02', 40, 20),
  ('2007', '01', 70, 25), ('2007', '02', 40, 15),
  ('2008', '01', 71, 35), ('2008', '02', 50, 25);

INSERT INTO epm_reportgroup (g_code, g_name) VALUES ('01', '普通报表'), ('02', '合并报表'), ('03', '报表模版');

INSERT INTO epm_synthetize (id, ocode, g_code, mon, b_type, b_num, t_code, memo, dep_code) VALUES
  (1, '001', '01', 1, 0, '01', '月报', '资产负债表', '总公司'),
  (2, '001', '01', 1, 1, '02', '月报', '利润表', '总公司'),
  (3, '001', '01', 2, 0, '01', '月报', '资产负债表', '总公司'),
  (4, '001', '02', 1, 0, '01', '季报', '合并利润表', '集团');

INSERT INTO epm_synthetize_data (id, rowno, colno, colname, value) VALUES
  (2, 1, 1, '项目', '营业收入'), (2, 1, 2, '本期金额', '121'), (2, 1, 3, '上年同期', '110'),
  (2, 2, 1, '项目', '营业成本'), (2, 2, 2, '本期金额', '60'), (2, 2, 3, '上年同期', '40'),
  (1, 1, 1, '项目', '货币资金'), (1, 1, 2, '期末数', '500'), (1, 1, 3, '年初数', '420');
