-- 其他模块维护的数据：建库时载入，供决策分析使用
INSERT INTO epm_groups (ccode, ocode, grouptype, groupcode, groupname, fullpath) VALUES
  ('G01', '001', 1, '01', '财务分析', '01/'),
  ('G0101', '001', 1, '01', '盈利能力', '01/01/'),
  ('G02', '001', 1, '02', '经营分析', '02/'),
  ('M01', '001', 2, '01', '基础模型组', '01/');

INSERT INTO epm_indication (ccode, ocode, measurecode, measurename, calcformula, remark) VALUES
  ('I01', '001', 'SR', '营业收入', 'GetValue("fact_finance","income","")', '本期营业收入'),
  ('I02', '001', 'CB', '营业成本', 'GetValue("fact_finance","cost","")', '本期营业成本');

INSERT INTO epm_performance (ccode, ocode, performancecode, performancename, calcformula, remark) VALUES
  ('P01', '001', 'LRL', '利润率', '(GetValue("fact_finance","income","")-GetValue("fact_finance","cost",""))/GetValue("fact_finance","income","")', '营业利润率');
